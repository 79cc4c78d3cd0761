using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Threading;
using std;
using CrtImplementationDetails;

internal partial class Module1
{
	internal static unsafe PostDllMain* PostDllMainCtor(PostDllMain* self)
	{
		*(int*)self = 0;
		*(int*)self = AfxIsModuleDll();
		HINSTANCE__* ptr = AfxGetInstanceHandleHelper();
		*(int*)((byte*)self + 4) = (int)ptr;
		// The first word keeps the result of AfxIsModuleDll; the attach call here and the detach
		// in the destructor both run only when it is non-zero, so they stay paired.
		if (*(int*)self != 0)
		{
			InternalDllMain(ptr, 1u, 0);
		}
		return self;
	}

	internal static unsafe void PostDllMainDtor(PostDllMain* self)
	{
		if (*(int*)self != 0)
		{
			InternalDllMain((HINSTANCE__*)(*(int*)((byte*)self + 4)), 0u, 0);
		}
	}

	internal static unsafe PostRawDllMain* PostRawDllMainCtor(PostRawDllMain* self)
	{
		RawDllMain(0, 1u, 0);
		return self;
	}

	internal static unsafe void RawDllMainAttach()
	{
		RawDllMain(0, 1u, 0);
		// Registers the detach call so the raw attach done here is matched by a detach at exit.
		_atexit_m(&RawDllMainDetach);
	}

	internal static unsafe void RawDllMainDetach()
	{
		RawDllMain(0, 0u, 0);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		byte inDllMain;
		// uint.MaxValue marks that no DllMain call is in progress.
		if (__native_dllmain_reason == uint.MaxValue)
		{
			inDllMain = 0;
		}
		else
		{
			inDllMain = 1;
		}
		if (inDllMain == 0)
		{
			return true;
		}
		byte inVcclrit;
		if (__native_vcclrit_reason == uint.MaxValue)
		{
			inVcclrit = 0;
		}
		else
		{
			inVcclrit = 1;
		}
		if (inVcclrit != 0)
		{
			return true;
		}
		byte safe;
		// Inside native DllMain, managed code is treated as safe only for reasons other than 0 and
		// 1 (detach and attach), where the loader lock rules out running it.
		if (__native_dllmain_reason != 1 && __native_dllmain_reason != 0)
		{
			safe = 1;
		}
		else
		{
			safe = 0;
		}
		return safe != 0;
	}

	internal static unsafe int EmptyDomainCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsExitCleanup()
	{
		byte num;
		if ((blw() && !domainExitPending) || (blx() && !exitPending && __native_startup_state == __enative_startup_state.__uninitialized))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal static void ResetExitRequested()
	{
		exitRequested = 0;
	}

	internal static void ResetExitHandled()
	{
		exitHandled = 0;
	}

	internal static void ResetManagedHosted()
	{
		isManagedHosted = false;
	}

	internal static void ResetProgressAv()
	{
		progressAv = global::CrtImplementationDetails.Progress.State.NotRun;
	}

	internal static void ResetProgressAq()
	{
		progressAq = global::CrtImplementationDetails.Progress.State.NotRun;
	}

	internal static void ResetProgressAy()
	{
		progressAy = global::CrtImplementationDetails.Progress.State.NotRun;
	}

	internal static void ResetProgressAl()
	{
		progressAl = global::CrtImplementationDetails.Progress.State.NotRun;
	}

	internal static unsafe void InitializeDefaultDomain(LanguageSupport* support)
	{
		SetHandleTarget((GCHandleHolder*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		blz();
	}

	[DebuggerStepThrough]
	internal static unsafe void InitializeUnloadEvents(LanguageSupport* support)
	{
		SetHandleTarget((GCHandleHolder*)support, "The C++ module failed to load during registration for the unload events.\n");
		gsk(new EventHandler(OnDomainUnload));
	}

	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	internal static unsafe int DefaultDomainExitCallback(void* cookie)
	{
		_exit_callback();
		domainExitPending = false;
		// Runtime termination and the reset to uninitialized happen only when cleanup was
		// scheduled, and the flag is cleared so it never runs twice.
		if (cleanupRan)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			cleanupRan = false;
		}
		exitPending = false;
		return 0;
	}

	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnDomainUnload(object source, EventArgs arguments)
	{
		// exitHandled is swapped to 1 atomically so the exit callback runs at most once, even if
		// unload is raised more than once.
		if (exitRequested != 0 && Interlocked.Exchange(ref exitHandled, 1) == 0)
		{
			// The final shutdown step runs only when this was the last registered callback; the
			// count goes up once per successful InitializeLanguageSupport.
			bool lastCallback = Interlocked.Decrement(ref activeCallbacks) == 0;
			_app_exit_callback();
			if (lastCallback)
			{
				bmq();
			}
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void CleanupAfterFailure(LanguageSupport* support, Exception innerException)
	{
		try
		{
			bool lastCallback = Interlocked.Decrement(ref activeCallbacks) == 0;
			RunAppExitCallback();
			if (lastCallback)
			{
				bmq();
			}
		}
		catch (Exception ex)
		{
			gsj(innerException, ex);
		}
		catch
		{
			gsj(innerException, null);
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void InitializeLanguageSupport(LanguageSupport* support)
	{
		bool registered = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleTarget((GCHandleHolder*)support, "The C++ module failed to load.\n");
			// The increment sits in a finally block of a constrained region so it cannot be cut
			// off by a thread abort; registered then tells the handlers whether the count has to
			// be undone.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref activeCallbacks);
				registered = true;
			}
			bmn(support);
		}
		catch (Exception ex)
		{
			// Cleanup runs only if the count was raised, so a failure before registration does not
			// decrement it below its true value.
			if (registered)
			{
				CleanupAfterFailure(support, ex);
			}
			// The message put into the handle before the failing step is passed on with the
			// exception, so it names the stage that failed.
			gsh(GetHandleTarget((GCHandleHolder*)support), ex);
		}
		catch
		{
			if (registered)
			{
				CleanupAfterFailure(support, null);
			}
			gsh(GetHandleTarget((GCHandleHolder*)support), null);
		}
	}

	internal static unsafe LanguageSupport* LanguageSupportCtor(LanguageSupport* support)
	{
		GCHandleHolderCtor((GCHandleHolder*)support);
		return support;
	}

	internal static unsafe void LanguageSupportDtor(LanguageSupport* support)
	{
		GCHandleHolderDtor((GCHandleHolder*)support);
	}

	[DebuggerStepThrough]
	internal static unsafe GCHandleHolder* GCHandleHolderCtor(GCHandleHolder* holder)
	{
		// Allocates an empty handle; SetHandleTarget later stores the current failure message in
		// it, and the destructor frees it and zeroes the slot.
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		void* ptr = value.ToPointer();
		*(int*)holder = (int)ptr;
		return holder;
	}

	[DebuggerStepThrough]
	internal static unsafe void GCHandleHolderDtor(GCHandleHolder* holder)
	{
		IntPtr value = new IntPtr(*(int*)holder);
		GCHandle handle = (GCHandle)value;
		handle.Free();
		*(int*)holder = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe GCHandleHolder* SetHandleTarget(GCHandleHolder* holder, string message)
	{
		IntPtr value = new IntPtr(*(int*)holder);
		GCHandle handle = (GCHandle)value;
		handle.Target = message;
		return holder;
	}

	internal static unsafe string GetHandleTarget(GCHandleHolder* holder)
	{
		IntPtr value = new IntPtr(*(int*)holder);
		GCHandle handle = (GCHandle)value;
		return (string)handle.Target;
	}

	internal static unsafe void RegisterDomainExit()
	{
		_atexit_m_appdomain(&bne);
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureExitLockInitialized()
	{
		if (!bnc())
		{
			bnb();
		}
		return bnc();
	}

	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		int num = 0;
		if (EnsureExitLockInitialized() == true)
		{
			// 128 bytes hold 32 four-byte entries, matching the size of 32 stored below. The list
			// begins empty, with its end equal to its start.
			IntPtr value = Marshal.AllocHGlobal(128);
			void* obj = value.ToPointer();
			exitListBegin = (delegate*<void>*)_encode_pointer(obj);
			exitListEnd = exitListBegin;
			exitListSize = 32u;
			num = 1;
		}
		return num;
	}

	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		// This returns 1 even when the lock cannot be set up, unlike _initatexit_m, which returns
		// 0 in that case.
		if (EnsureExitLockInitialized() != true)
		{
			return 1;
		}
		IntPtr intPtr = Marshal.AllocHGlobal(128);
		void* obj = intPtr.ToPointer();
		__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(obj);
		__onexitend_app_domain = __onexitbegin_app_domain;
		__exit_list_size_app_domain = 32u;
		return 1;
	}

	[DebuggerStepThrough]
	internal static unsafe ValueType ReadHandle(HandleBox* box)
	{
		// A zero word means no handle was stored, and the result is null rather than a handle.
		uint num = (uint)(*(int*)box);
		if (num != 0)
		{
			IntPtr intPtr = new IntPtr(num);
			return GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		IntPtr functionPointer = GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	internal static unsafe AFX_MSGMAP* GetAppMessageMap(CGeoMapArealModelApp* app)
	{
		return bnp();
	}

	internal static unsafe void GeoMapArealModelAppDtor(CGeoMapArealModelApp* app)
	{
		guk((CWinApp*)app);
	}

	internal static unsafe int GeoMapArealModelAppInitInstance(CGeoMapArealModelApp* app)
	{
		gui((CWinApp*)app);
		return 1;
	}

	internal static unsafe void ObjectDump(CObject* obj, CDumpContext* dc)
	{
	}

	internal static unsafe void ObjectAssertValid(CObject* obj)
	{
	}

	internal static unsafe void ObjectSerialize(CObject* obj, CArchive* archive)
	{
	}

	internal static int _AfxInitManaged()
	{
		return 0;
	}

	internal static unsafe sbyte* LogicErrorWhat(logic_error* error)
	{
		return guh((w*)((byte*)error + 12));
	}

	internal static unsafe CGeoBaseMdlApp* GeoBaseMdlAppAssign(CGeoBaseMdlApp* self, CGeoBaseMdlApp* other)
	{
		return self;
	}

	[SpecialName]
	internal static unsafe CGeoCntMdlApp* GeoCntMdlAppCopy(CGeoCntMdlApp* self, CGeoCntMdlApp* other)
	{
		// The first four words are copied field by field and the value at offset 16 goes through
		// its own copy routine, since it cannot be copied bitwise.
		*(int*)self = *(int*)other;
		*(int*)((byte*)self + 4) = *(int*)((byte*)other + 4);
		*(int*)((byte*)self + 8) = *(int*)((byte*)other + 8);
		*(int*)((byte*)self + 12) = *(int*)((byte*)other + 12);
		guf((w*)((byte*)self + 16), (w*)((byte*)other + 16));
		return self;
	}

	internal static unsafe CGeoCntMdlApp* GeoCntMdlAppAssign(CGeoCntMdlApp* self, CGeoCntMdlApp* other)
	{
		*(int*)self = *(int*)other;
		*(int*)((byte*)self + 4) = *(int*)((byte*)other + 4);
		*(int*)((byte*)self + 8) = *(int*)((byte*)other + 8);
		*(int*)((byte*)self + 12) = *(int*)((byte*)other + 12);
		gup((w*)((byte*)self + 16), (w*)((byte*)other + 16));
		return self;
	}

	internal static unsafe CGeoSubregionMdlApp* GeoSubregionMdlAppAssign(CGeoSubregionMdlApp* self, CGeoSubregionMdlApp* other)
	{
		return self;
	}

	internal static unsafe CEarthPhysicsMdlApp* EarthPhysicsMdlAppAssign(CEarthPhysicsMdlApp* self, CEarthPhysicsMdlApp* other)
	{
		return self;
	}

	internal static unsafe CAutoUnionEntMdl* AutoUnionEntMdlAssign(CAutoUnionEntMdl* self, CAutoUnionEntMdl* other)
	{
		return self;
	}

	internal static unsafe CAppendSFclsMdl* AppendSFclsMdlAssign(CAppendSFclsMdl* self, CAppendSFclsMdl* other)
	{
		return self;
	}

	internal static unsafe CSeparationPointMdl* SeparationPointMdlAssign(CSeparationPointMdl* self, CSeparationPointMdl* other)
	{
		return self;
	}

	internal static unsafe ST_RANGE* RangeCtor(ST_RANGE* range, double min, double max)
	{
		*(double*)range = min;
		*(double*)((byte*)range + 8) = max;
		return range;
	}

	internal static unsafe CGeoBaseMdlApp* GeoBaseMdlAppCtor(CGeoBaseMdlApp* self)
	{
		return self;
	}

	internal static unsafe void GeoBaseMdlAppDtor(CGeoBaseMdlApp* self)
	{
	}

	internal static unsafe int CreateSurfacesByLines(CMultiSurface* MultiSurf, ed* linDots, double* pPlanes)
	{
		return Sec_CreateSurfacesByLines(linDots, MultiSurf, pPlanes);
	}

	internal static unsafe int CreateNurbsSurface(CMultiSurface* multiSurf, ed* linDots, double* pPlanes)
	{
		return CreateNurbsSur(multiSurf, linDots, pPlanes);
	}

	internal static unsafe int MappingEntityDirect(sbyte* pszMapSurUrl, MappingDepth* mapDepth, sbyte* pszEtyURL)
	{
		return GeoMappingEntity_Direct(pszMapSurUrl, mapDepth, pszEtyURL);
	}

	internal static unsafe int BuildModelByAttribute(CGeoCntMdlApp* app, int type)
	{
		int result = 0;
		uint num = (uint)(*(int*)app);
		if (num != 0)
		{
			// The value at offset 16 is passed with the first word; when that word is 0 nothing
			// runs and 0 is returned.
			result = BuildMdlByAtt(num, (w*)((byte*)app + 16), type);
		}
		return result;
	}

	internal static unsafe CGeoSubregionMdlApp* GeoSubregionMdlAppCtor(CGeoSubregionMdlApp* self)
	{
		return self;
	}

	internal static unsafe void GeoSubregionMdlAppDtor(CGeoSubregionMdlApp* self)
	{
	}

	internal static unsafe int CreateStdDesc(CSFeatureCls* holeLaySFcls, sbyte* chStdObjURL)
	{
		return g_GMdlingCreateStdDesc(holeLaySFcls, chStdObjURL);
	}

	internal static unsafe int SetgLogFilePath(sbyte* szgLogFilePath)
	{
		SetgLogPath(szgLogFilePath);
		return 1;
	}

	internal static unsafe CEarthPhysicsMdlApp* EarthPhysicsMdlAppCtor(CEarthPhysicsMdlApp* self)
	{
		return self;
	}

	internal static unsafe void EarthPhysicsMdlAppDtor(CEarthPhysicsMdlApp* self)
	{
	}

	/// <summary>
	/// A zero first word marks a builder whose native object has not been created yet.
	/// </summary>
	internal static unsafe CSecGridAutoMdl* SecGridAutoMdlCtor(CSecGridAutoMdl* model)
	{
		*(int*)model = 0;
		return model;
	}

	internal static unsafe void SecGridAutoMdlDtor(CSecGridAutoMdl* model)
	{
		// The builder owns the native object in its first word; it is torn down and freed only
		// when one was ever created.
		Ci_CSecGridAutoMdl* ptr = (Ci_CSecGridAutoMdl*)(*(int*)model);
		if (ptr != null)
		{
			fqj(ptr);
			delete(ptr);
		}
	}

	internal static unsafe int SecGridSetSurfaces(CSecGridAutoMdl* model, CSFeatureCls* pSecSurSFcls, w* pAttFldList, int lFldNum)
	{
		// The native builder is created lazily on the first setter call; every setter repeats this
		// so any of them may come first. Build, fault, cut, surface, entity and save calls never
		// create it and return 0 while the slot is empty.
		if (*(int*)model == 0)
		{
			// Allocates 432 bytes and runs the native constructor in place; if that constructor
			// throws, the finally block frees the raw memory so nothing leaks.
			void* ptr = @new(432u);
			bool constructed = false;
			void* ptr2;
			try
			{
				if (ptr != null)
				{
					ptr2 = fqd((Ci_CSecGridAutoMdl*)ptr);
				}
				else
				{
					ptr2 = null;
				}
				// Set only after construction returns, so the finally block frees the memory only
				// on a throwing constructor, not on success.
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete(ptr);
				}
			}
			*(int*)model = (int)ptr2;
		}
		return fqk(*(int*)model, pSecSurSFcls, pAttFldList, lFldNum);
	}

	internal static unsafe void SecGridSetLines(CSecGridAutoMdl* model, ec* ptSecTrackLin, CSFeatureCls* ptUserDefinedLinSFcls, CSFeatureCls* ptFaultLin)
	{
		if (*(int*)model == 0)
		{
			void* ptr = @new(432u);
			bool constructed = false;
			void* ptr2;
			try
			{
				if (ptr != null)
				{
					ptr2 = fqd((Ci_CSecGridAutoMdl*)ptr);
				}
				else
				{
					ptr2 = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete(ptr);
				}
			}
			*(int*)model = (int)ptr2;
		}
		fql(*(int*)model, ptSecTrackLin, ptUserDefinedLinSFcls, ptFaultLin);
	}

	internal static unsafe void SecGridSetBoreHoles(CSecGridAutoMdl* model, sbyte* strBoreHoleUrl, sbyte* strBoreHoleLayUrl)
	{
		if (*(int*)model == 0)
		{
			void* ptr = @new(432u);
			bool constructed = false;
			void* ptr2;
			try
			{
				if (ptr != null)
				{
					ptr2 = fqd((Ci_CSecGridAutoMdl*)ptr);
				}
				else
				{
					ptr2 = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete(ptr);
				}
			}
			*(int*)model = (int)ptr2;
		}
		fqm(*(int*)model, strBoreHoleUrl, strBoreHoleLayUrl);
	}

	internal static unsafe int SecGridBuild(CSecGridAutoMdl* model)
	{
		uint num = (uint)(*(int*)model);
		if (num == 0)
		{
			return 0;
		}
		return fqn(num);
	}

	internal static unsafe int SecGridApplyFault(CSecGridAutoMdl* model, CSecFaultInfo* secFaultInfo)
	{
		uint num = (uint)(*(int*)model);
		if (num == 0)
		{
			return 0;
		}
		return fqp(num, secFaultInfo);
	}

	internal static unsafe int SecGridUpdateFault(CSecGridAutoMdl* model, CSecFaultInfo* secFaultInfo)
	{
		uint num = (uint)(*(int*)model);
		if (num == 0)
		{
			return 0;
		}
		return fqt(num, secFaultInfo);
	}

	internal static unsafe int SecGridSetAssistLines(CSecGridAutoMdl* model, CSFeatureCls* ptLinSFcls)
	{
		if (*(int*)model == 0)
		{
			void* ptr = @new(432u);
			bool constructed = false;
			void* ptr2;
			try
			{
				if (ptr != null)
				{
					ptr2 = fqd((Ci_CSecGridAutoMdl*)ptr);
				}
				else
				{
					ptr2 = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete(ptr);
				}
			}
			*(int*)model = (int)ptr2;
		}
		return fqu(*(int*)model, ptLinSFcls);
	}

	internal static unsafe int SecGridApplyAssistCut(CSecGridAutoMdl* model, CAssistLinCutInfo* assistLinCutInfo)
	{
		uint num = (uint)(*(int*)model);
		if (num == 0)
		{
			return 0;
		}
		return fqv(num, assistLinCutInfo);
	}

	internal static unsafe int SecGridUpdateAssistCut(CSecGridAutoMdl* model, CAssistLinCutInfo* assistLinCutInfo)
	{
		uint num = (uint)(*(int*)model);
		if (num == 0)
		{
			return 0;
		}
		return fqw(num, assistLinCutInfo);
	}

	internal static unsafe int SecGridCreateSurfaces(CSecGridAutoMdl* model, CSFeatureCls* ptSurSFcls, [MarshalAs(UnmanagedType.U1)] bool bSmooth, int subNum)
	{
		uint num = (uint)(*(int*)model);
		if (num == 0)
		{
			return 0;
		}
		return fqx(num, ptSurSFcls, bSmooth, subNum);
	}

	internal static unsafe int SecGridCreateEntities(CSecGridAutoMdl* model, CSFeatureCls* geoEntSFcls)
	{
		uint num = (uint)(*(int*)model);
		if (num == 0)
		{
			return 0;
		}
		return fqy(num, geoEntSFcls);
	}

	internal static unsafe int SecGridSaveByUrl(CSecGridAutoMdl* model, w* strUrl)
	{
		uint num = (uint)(*(int*)model);
		if (num == 0)
		{
			return 0;
		}
		return fqz(num, strUrl);
	}

	internal static unsafe int SecGridSaveByUrl2(CSecGridAutoMdl* model, w* strUrl)
	{
		uint num = (uint)(*(int*)model);
		if (num == 0)
		{
			return 0;
		}
		return fra(num, strUrl);
	}

	internal static unsafe int SecGridSaveByUrl3(CSecGridAutoMdl* model, w* strUrl)
	{
		uint num = (uint)(*(int*)model);
		if (num == 0)
		{
			return 0;
		}
		return frb(num, strUrl);
	}

	internal static unsafe CAutoUnionEntMdl* AutoUnionEntMdlCtor(CAutoUnionEntMdl* self)
	{
		return self;
	}

	internal static unsafe void AutoUnionEntMdlDtor(CAutoUnionEntMdl* self)
	{
	}

	internal static unsafe CAppendSFclsMdl* AppendSFclsMdlCtor(CAppendSFclsMdl* self)
	{
		return self;
	}

	internal static unsafe void AppendSFclsMdlDtor(CAppendSFclsMdl* self)
	{
	}

	internal static unsafe CSeparationPointMdl* SeparationPointMdlCtor(CSeparationPointMdl* self)
	{
		return self;
	}

	internal static unsafe void SeparationPointMdlDtor(CSeparationPointMdl* self)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CheckSurTop(CAnySurface* anySur)
	{
		bool result = false;
		uint* array = (uint*)gvh(anySur);
		int count = gvl(anySur);
		// When the count is 0 the range is empty and the loop never runs, so the result stays
		// false.
		int maxIndex = count - 1;
		// Each surface entry spans 12 bytes, three 4-byte indices; with 5 entries the scan covers
		// 60 bytes, or 15 indices.
		uint* end = (uint*)(count * 12 + (byte*)array);
		if (array != end)
		{
			do
			{
				uint index = *array;
				// Returns true as soon as an index points past the last entry; uint.MaxValue is
				// skipped as the marker for no neighbour. With 5 entries, index 7 trips the check
				// and index 4 does not.
				if (index != uint.MaxValue && index > (uint)maxIndex)
				{
					result = true;
					break;
				}
				array = (uint*)((byte*)array + 4);
			}
			while (array != end);
		}
		return result;
	}

	internal static unsafe ds* Point3VectorEnd(cd* vector, ds* _Result)
	{
		D_3DOT* ptr = (D_3DOT*)(*(int*)((byte*)vector + 8));
		*(int*)_Result = 0;
		// The begin and end words are checked against each other before the iterator is formed;
		// begin past end raises the invalid-parameter handler.
		if ((uint)(*(int*)((byte*)vector + 4)) > (nuint)ptr)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)_Result = (int)vector;
		*(int*)((byte*)_Result + 4) = (int)ptr;
		return _Result;
	}

	internal static unsafe uint Point3VectorSize(cd* vector)
	{
		uint num = (uint)(*(int*)((byte*)vector + 4));
		int count;
		if (num == 0)
		{
			count = 0;
		}
		else
		{
			// Elements are 24 bytes, so a 72-byte span gives 3. A null begin pointer means an
			// empty vector of size 0.
			count = (*(int*)((byte*)vector + 8) - (int)num) / 24;
		}
		return (uint)count;
	}

	internal static unsafe D_3DOT* Point3VectorAt(cd* vector, uint _Pos)
	{
		uint num = (uint)(*(int*)((byte*)vector + 4));
		bool inRange = false;
		if (num != 0)
		{
			int count = (*(int*)((byte*)vector + 8) - (int)num) / 24;
			// Both a null buffer and an index at or past the count go to the invalid-parameter
			// handler before the address is formed.
			if (_Pos < (uint)count)
			{
				inRange = true;
			}
		}
		if (!inRange)
		{
			_invalid_parameter_noinfo();
		}
		return (D_3DOT*)(_Pos * 24 + (uint)(*(int*)((byte*)vector + 4)));
	}

	internal static unsafe dq* PointVectorBegin(cf* vector, dq* _Result)
	{
		D_DOT* ptr = (D_DOT*)(*(int*)((byte*)vector + 4));
		*(int*)_Result = 0;
		if ((nuint)ptr > (uint)(*(int*)((byte*)vector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)_Result = (int)vector;
		*(int*)((byte*)_Result + 4) = (int)ptr;
		return _Result;
	}

	internal static unsafe dq* PointVectorEnd(cf* vector, dq* _Result)
	{
		D_DOT* ptr = (D_DOT*)(*(int*)((byte*)vector + 8));
		*(int*)_Result = 0;
		if ((uint)(*(int*)((byte*)vector + 4)) > (nuint)ptr)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)_Result = (int)vector;
		*(int*)((byte*)_Result + 4) = (int)ptr;
		return _Result;
	}

	internal static unsafe uint PointVectorSize(cf* vector)
	{
		uint num = (uint)(*(int*)((byte*)vector + 4));
		int count;
		if (num == 0)
		{
			count = 0;
		}
		else
		{
			// Elements are 16 bytes, so a shift right by 4 divides by 16; a 64-byte span gives 4.
			count = (*(int*)((byte*)vector + 8) - (int)num) >> 4;
		}
		return (uint)count;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PointVectorEmpty(cf* vector)
	{
		int num;
		uint begin = (uint)(*(int*)((byte*)vector + 4));
		if (begin == 0 || ((*(int*)((byte*)vector + 8) - (int)begin) >> 4) == 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	internal static unsafe uint IntVectorSize(ab* vector)
	{
		uint num = (uint)(*(int*)((byte*)vector + 4));
		int count;
		if (num == 0)
		{
			count = 0;
		}
		else
		{
			// Elements are 4 bytes, so a 20-byte span gives 5.
			count = (*(int*)((byte*)vector + 8) - (int)num) >> 2;
		}
		return (uint)count;
	}

	internal static unsafe int* IntVectorAt(ab* vector, uint _Pos)
	{
		uint num = (uint)(*(int*)((byte*)vector + 4));
		bool inRange = false;
		if (num != 0)
		{
			int count = (*(int*)((byte*)vector + 8) - (int)num) >> 2;
			if (_Pos < (uint)count)
			{
				inRange = true;
			}
		}
		if (!inRange)
		{
			_invalid_parameter_noinfo();
		}
		return (int*)(_Pos * 4 + (uint)(*(int*)((byte*)vector + 4)));
	}

	internal static unsafe dw.const_iterator* ListConstBegin(dw* list, dw.const_iterator* iterator)
	{
		*(int*)((byte*)iterator + 4) = *(int*)((byte*)list + 4);
		*(int*)iterator = (int)list;
		return iterator;
	}

	internal static unsafe dw.const_iterator* ConstIteratorIncrement(dw.const_iterator* iterator)
	{
		bsp(iterator);
		return iterator;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ConstIteratorNotEqual(dw.const_iterator* iterator, dw.const_iterator* _Right)
	{
		uint num = (uint)(*(int*)iterator);
		// Comparing iterators from different containers, or from none, raises the
		// invalid-parameter handler before the positions are compared.
		if (num == 0 || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((byte*)iterator + 4) != *(int*)((byte*)_Right + 4);
	}

	internal static unsafe uint TopsVectorSize(ej* vector)
	{
		uint num = (uint)(*(int*)((byte*)vector + 4));
		int count;
		if (num == 0)
		{
			count = 0;
		}
		else
		{
			// Elements are 12 bytes; a 36-byte span gives 3.
			count = (*(int*)((byte*)vector + 8) - (int)num) / 12;
		}
		return (uint)count;
	}

	internal static unsafe ST_TOPS_C* TopsVectorAt(ej* vector, uint _Pos)
	{
		uint num = (uint)(*(int*)((byte*)vector + 4));
		bool inRange = false;
		if (num != 0)
		{
			int count = (*(int*)((byte*)vector + 8) - (int)num) / 12;
			if (_Pos < (uint)count)
			{
				inRange = true;
			}
		}
		if (!inRange)
		{
			_invalid_parameter_noinfo();
		}
		return (ST_TOPS_C*)(_Pos * 12 + (uint)(*(int*)((byte*)vector + 4)));
	}

	internal static unsafe ST_BOX* BoxVectorAt(ea* vector, uint _Pos)
	{
		uint num = (uint)(*(int*)((byte*)vector + 4));
		bool inRange = false;
		if (num != 0)
		{
			// Elements are 56 bytes; a 112-byte span gives 2.
			int count = (*(int*)((byte*)vector + 8) - (int)num) / 56;
			if (_Pos < (uint)count)
			{
				inRange = true;
			}
		}
		if (!inRange)
		{
			_invalid_parameter_noinfo();
		}
		return (ST_BOX*)(_Pos * 56 + (uint)(*(int*)((byte*)vector + 4)));
	}

	internal static unsafe uint RegionTopsVectorSize(eb* vector)
	{
		uint num = (uint)(*(int*)((byte*)vector + 4));
		int count;
		if (num == 0)
		{
			count = 0;
		}
		else
		{
			// Elements are 32 bytes, so a shift right by 5 divides by 32.
			count = (*(int*)((byte*)vector + 8) - (int)num) >> 5;
		}
		return (uint)count;
	}

	internal static unsafe ST_RG_TOPS* RegionTopsVectorAt(eb* vector, uint _Pos)
	{
		uint num = (uint)(*(int*)((byte*)vector + 4));
		bool inRange = false;
		if (num != 0)
		{
			int count = (*(int*)((byte*)vector + 8) - (int)num) >> 5;
			if (_Pos < (uint)count)
			{
				inRange = true;
			}
		}
		if (!inRange)
		{
			_invalid_parameter_noinfo();
		}
		return (ST_RG_TOPS*)(_Pos * 32 + (uint)(*(int*)((byte*)vector + 4)));
	}

	internal static unsafe ek* SmallVectorCtor(ek* vector)
	{
		*(int*)((byte*)vector + 4) = 0;
		*(int*)((byte*)vector + 8) = 0;
		*(int*)((byte*)vector + 12) = 0;
		return vector;
	}

	internal static unsafe void SmallVectorTidy(ek* vector)
	{
		uint num = (uint)(*(int*)((byte*)vector + 4));
		if (num != 0)
		{
			delete((void*)num);
		}
		*(int*)((byte*)vector + 4) = 0;
		*(int*)((byte*)vector + 8) = 0;
		*(int*)((byte*)vector + 12) = 0;
	}

	internal static unsafe void VelocityVectorTidy(el* vector)
	{
		uint num = (uint)(*(int*)((byte*)vector + 4));
		if (num != 0)
		{
			delete((void*)num);
		}
		*(int*)((byte*)vector + 4) = 0;
		*(int*)((byte*)vector + 8) = 0;
		*(int*)((byte*)vector + 12) = 0;
	}

	internal static unsafe uint VelocityVectorSize(el* vector)
	{
		uint num = (uint)(*(int*)((byte*)vector + 4));
		int count;
		if (num == 0)
		{
			count = 0;
		}
		else
		{
			// Elements are 104 bytes; a 208-byte span gives 2.
			count = (*(int*)((byte*)vector + 8) - (int)num) / 104;
		}
		return (uint)count;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VelocityVectorEmpty(el* vector)
	{
		int num;
		uint begin = (uint)(*(int*)((byte*)vector + 4));
		if (begin == 0 || (*(int*)((byte*)vector + 8) - (int)begin) / 104 == 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return (byte)num != 0;
	}

	internal static unsafe tagZVelStrcT* VelocityVectorAt(el* vector, uint _Pos)
	{
		uint num = (uint)(*(int*)((byte*)vector + 4));
		bool inRange = false;
		if (num != 0)
		{
			int count = (*(int*)((byte*)vector + 8) - (int)num) / 104;
			if (_Pos < (uint)count)
			{
				inRange = true;
			}
		}
		if (!inRange)
		{
			_invalid_parameter_noinfo();
		}
		return (tagZVelStrcT*)(_Pos * 104 + (uint)(*(int*)((byte*)vector + 4)));
	}

	internal static unsafe ep* PointVectorBegin(cf* vector, ep* _Result)
	{
		D_DOT* ptr = (D_DOT*)(*(int*)((byte*)vector + 4));
		*(int*)_Result = 0;
		if ((nuint)ptr > (uint)(*(int*)((byte*)vector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)_Result = (int)vector;
		*(int*)((byte*)_Result + 4) = (int)ptr;
		return _Result;
	}

	internal static unsafe uint BoxVectorSize(ea* vector)
	{
		uint num = (uint)(*(int*)((byte*)vector + 4));
		int count;
		if (num == 0)
		{
			count = 0;
		}
		else
		{
			count = (*(int*)((byte*)vector + 8) - (int)num) / 56;
		}
		return (uint)count;
	}

	internal static unsafe uint SmallVectorSize(ek* vector)
	{
		uint num = (uint)(*(int*)((byte*)vector + 4));
		int count;
		if (num == 0)
		{
			count = 0;
		}
		else
		{
			count = (*(int*)((byte*)vector + 8) - (int)num) >> 4;
		}
		return (uint)count;
	}

	internal static unsafe ds* Point3VectorBegin(cd* vector, ds* _Result)
	{
		D_3DOT* ptr = (D_3DOT*)(*(int*)((byte*)vector + 4));
		*(int*)_Result = 0;
		if ((nuint)ptr > (uint)(*(int*)((byte*)vector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)_Result = (int)vector;
		*(int*)((byte*)_Result + 4) = (int)ptr;
		return _Result;
	}

	internal static unsafe eq._Node** NodeLeft(eq._Node* _Pnode)
	{
		// A tree node keeps its left, parent and right links at offsets 0, 4 and 8.
		return (eq._Node**)_Pnode;
	}

	internal static unsafe eq._Node** NodeParent(eq._Node* _Pnode)
	{
		return (eq._Node**)((byte*)_Pnode + 4);
	}

	internal static unsafe eq._Node** NodeRight(eq._Node* _Pnode)
	{
		return (eq._Node**)((byte*)_Pnode + 8);
	}

	internal static unsafe int Point3IteratorDifference(ds* iterator, es* _Right)
	{
		uint num = (uint)(*(int*)iterator);
		if (num == 0 || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		// The byte distance is divided by the 24-byte element size; 48 bytes apart gives 2. Both
		// iterators must belong to the same container.
		return (*(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4)) / 24;
	}
}
