/*
 * Runs the startup and shutdown steps of a module that mixes native and managed code, and declares
 * the native engine entry points that managed code calls. Startup writes a failure message into a
 * GC handle slot before several steps, counts itself into _exit_lock inside a constrained finally
 * block, and on failure unwinds through AbortRegistration before reporting the latest message.
 * Unload runs the exit callback once, gated by UnloadEventsArmed and ExitInProgress. Exit lists
 * are raw 128-byte buffers whose start address is kept encoded. The remaining helpers do small
 * surface-texture work: trimming a path, mapping vertices into a unit square and fitting an image
 * size to a rectangle.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal unsafe partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps each of these statics at one address for the life of the
	/// application domain, so native code and pointer-based helpers can refer to them across
	/// garbage collections. ExitInProgress moves from 0 to 1 through Interlocked.Exchange in
	/// OnAppDomainUnload, so only the first unload that sees 0 runs the exit callback;
	/// ClearExitInProgress sets it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitInProgress;

	/// <summary>
	/// Progress state that ResetAppDomainState returns to NoneValue; ManagedStartupState, ExitState
	/// and ThreadState below follow the same pattern, each with its own reset method.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State AppDomainState;

	[FixedAddressValueType]
	internal static bool IsStartupPending;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State ManagedStartupState;

	/// <summary>
	/// Gate for OnAppDomainUnload: while it is 0 the handler returns without touching
	/// ExitInProgress or _exit_lock, so an unload that arrives before arming, or after
	/// ClearUnloadArmed, has no effect.
	/// </summary>
	[FixedAddressValueType]
	internal static int UnloadEventsArmed;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State ExitState;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State ThreadState;

	/// <summary>
	/// Capacity of the app-domain exit list in entries; _initatexit_app_domain sets it to 32 for a
	/// 128-byte buffer, which is 4 bytes per entry.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// A ManagedHandleHolder keeps a GC handle value as a 32-bit int in its first bytes;
	/// GetManagedHandleValue treats 0 there as no handle.
	/// </summary>
	[FixedAddressValueType]
	internal static ManagedHandleHolder ModuleHandleCookie;

	/// <summary>
	/// Start of the app-domain exit list, stored as the output of _encode_pointer rather than as a
	/// plain address, so reading it as an address takes the matching _decode_pointer.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// End of the used part of the list; _initatexit_app_domain sets it equal to the start, which
	/// marks the list as empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Implemented in native code inside this module rather than imported. RunPostDllMain calls it
	/// with reason 1 and ShutdownPostDllMain with reason 0, both passing the instance handle saved
	/// in the PostDllMain record.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int InternalDllMain(HINSTANCE__* instance, uint reason, void* reserved);

	/// <summary>
	/// SetLastError = true makes the marshaller keep the Win32 error code after the call, readable
	/// through Marshal.GetLastWin32Error. RunPostDllMain stores this result as the flag that
	/// decides whether InternalDllMain runs.
	/// </summary>
	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int AfxIsModuleDll();

	/// <summary>
	/// RunPostDllMain saves this handle at offset 4 of its PostDllMain record, whether or not the
	/// flag is set.
	/// </summary>
	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HINSTANCE__* AfxGetInstanceHandleHelper();

	/// <summary>
	/// Called with a null instance handle: RunPostRawDllMain and RegisterRawExitHandler pass reason
	/// 1, RunRawExitHandler passes reason 0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RawDllMain(HINSTANCE__* instance, uint reason, void* reserved);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _getFiberPtrId();

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _amsg_exit(int code);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint milliseconds);

	/// <summary>
	/// InitializeNativeModule passes the message last stored in the support GC handle together with
	/// the caught exception, or null when the thrown object was not an Exception.
	/// </summary>
	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ReportStartupFailure(string message, Exception innerException);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ReportMessage(string message);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ClearInitFlags();

	/// <summary>
	/// AbortRegistration uses it to attach an exception raised during cleanup to the failure that
	/// started the abort; the second argument is null when the cleanup threw an object that is not
	/// an Exception.
	/// </summary>
	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ChainExceptions(Exception innerException, Exception outerException);

	/// <summary>
	/// ReportUnloadRegistrationFailure hands OnAppDomainUnload to this import.
	/// </summary>
	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegisterUnloadHandler(EventHandler handler);

	/// <summary>
	/// RunExitCleanup calls this only while _is_c_termination_complete is set.
	/// </summary>
	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _cexit();

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void terminate();

	/// <summary>
	/// Used to store the start of both exit lists; _decode_pointer is the matching inverse and
	/// _encoded_null gives the encoded form of a null pointer.
	/// </summary>
	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _encode_pointer(void* pointer);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _decode_pointer(void* pointer);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _encoded_null();

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

	/// <summary>
	/// ThisCall passes the first argument as the object pointer of the native member function, so
	/// these imports take the target object first and the real arguments after it.
	/// </summary>
	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ReleaseAtlObject(AtlString* str);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RunApplication(CWinApp* app);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HINSTANCE__* GetAppInstance(CWinApp* app);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void SetAppFlags(CWinApp* app, uint first, uint second);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void PostAppCommand(CWinApp* app, uint first, uint second);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void SetAppIdleState(CWinApp* app, uint first, uint second);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetAppRegistryKey(CWinApp* app, sbyte* key);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void SetAppShowState(CWinApp* app, int showState);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int WriteProfileStringValue(CWinApp* app, sbyte* entry, uint first, uint second);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetAppIdleCount(CWinApp* app);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetAppMainFrame(CWinApp* app);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void LoadAppStandardProfile(CWinApp* app, sbyte* profile);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CDocument* OpenAppDocument(CWinApp* app, sbyte* fileName);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetAppRecentFileCount(CWinApp* app);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int IsAppInitialized(CWinApp* app);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ExitAppInstance(CWinApp* app);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void StartThreadRun(CWinThread* thread);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CWnd* GetThreadMainWnd(CWinThread* thread);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ProcessThreadMessage(CWinThread* thread, int count, tagMSG* message);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int HandleAppException(CWinApp* app, CException* exception, tagMSG* message);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetAppLastError(CWinApp* app);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PumpThreadMessage(CWinThread* thread, tagMSG* message);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetAppFlagValue(CWinApp* app, int value);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetThreadIdleCount(CWinThread* thread);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PreTranslateThreadMessage(CWinThread* thread, tagMSG* message);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetAppCmdLineFlag(CWinApp* app);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IConnectionPoint* QueryConnectionPoint(CCmdTarget* target, _GUID* iid);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int CountCmdTargetSinks(CCmdTarget* target, CPtrArray* sinks);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe IUnknown* QueryCmdTargetInterface(CCmdTarget* target, void* iid);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetCmdTargetRefCount(CCmdTarget* target);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe AFX_EVENTSINKMAP* GetEventSinkMap(CCmdTarget* target);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe AFX_INTERFACEMAP* GetInterfaceMap(CCmdTarget* target);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe AFX_CONNECTIONMAP* GetConnectionMap(CCmdTarget* target);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe AFX_DISPMAP* GetDispatchMap(CCmdTarget* target);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe AFX_OLECMDMAP* GetOleCommandMap(CCmdTarget* target);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetTypeLibInfo(CCmdTarget* target, uint lcid, ITypeLib** typeLib);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CTypeLibCache* GetTypeLibCache(CCmdTarget* target);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint GetCmdTargetFlags(CCmdTarget* target);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int IsCmdTargetInterface(CCmdTarget* target, _GUID* iid);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetCmdTargetFlag(CCmdTarget* target, int flag);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ResetCmdTargetState(CCmdTarget* target);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int HandleCmdTargetCommand(CCmdTarget* target, uint id, int code, void* extra, AFX_CMDHANDLERINFO* handlerInfo);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CRuntimeClass* GetAppRuntimeClass(CWinApp* app);

	/// <summary>
	/// InitSurTexApp calls this and discards its return value.
	/// </summary>
	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int InitAppInstance(CWinApp* app);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ReleaseHeapBlock(void* block);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void delete(void* block);

	/// <summary>
	/// ExitSurTexApp forwards to this after treating its argument as a CWinApp.
	/// </summary>
	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ExitInstance(CWinApp* app);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CWinApp* FindAppSubString(CWinApp* app, sbyte* text);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe AFX_MSGMAP* GetMessageMapTable();

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CGSFeatureLayer* CreateFeatureLayer();

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CGMap* CreateMap();

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CGRasterLayer* CreateRasterLayer();

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe AtlString* AppendCString(AtlString* str, sbyte* text);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetStringLength(AtlString* str, sbyte* text);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ReplaceString(AtlString* str, sbyte* oldText, sbyte* newText);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PushStringChar(AtlString* str, sbyte ch);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe AtlString* CopyStringObject(AtlString* str);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe AtlString* ConcatStringRange(AtlString* str, AtlString* source, int count);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe AtlString* ExtractStringRange(AtlString* str, AtlString* source, int count);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe NativeBlock* ConstructString(NativeBlock* str);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe NativeBlock* AssignCStringValue(NativeBlock* str, sbyte* text);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe NativeBlock* AssignStringValue(NativeBlock* str, NativeBlock* source);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DestroyString(NativeBlock* str);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe NativeBlock* AppendStringValue(NativeBlock* str, NativeBlock* source);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe NativeBlock* AppendCStringValue(NativeBlock* str, sbyte* text);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe NativeBlock* CompareStringValue(NativeBlock* str, NativeBlock* other);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe NativeBlock* CompareCStringValue(NativeBlock* str, sbyte* text);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* GetStringBuffer(NativeBlock* str);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint GetStringCharCount(NativeBlock* str);

	/// <summary>
	/// The return is marshalled as a one-byte boolean, matching a native bool rather than a 4-byte
	/// integer result.
	/// </summary>
	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool IsStringEmpty(NativeBlock* str);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int FindStringValue(NativeBlock* str, sbyte* text);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int atoi(sbyte* text);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int atol(sbyte* text);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetDocumentPath(CGDocument* document, sbyte* path);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int AddLayerToMap(CGMap* map, GLayer* layer);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool IsNamedEntry(NativeBlock* str, sbyte* name);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int AddMapToCollection(CGMaps* maps, CGMap* map);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetMapName(CGMap* map, sbyte* name);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetDocumentTitle(CGDocument* document, sbyte* title);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetDocumentMaps(CGDocument* document);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe NativeBlock* BuildStringFromParts(NativeBlock* result, sbyte* prefix, NativeBlock* suffix);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe NativeBlock* BuildStringWithSuffix(NativeBlock* result, NativeBlock* prefix, sbyte* suffix);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HWND__* GetActiveWindow();

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int MessageBoxA(HWND__* window, sbyte* text, sbyte* caption, uint type);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool MatchStringValue(NativeBlock* str, sbyte* text);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void AddPolygonToMap(CGMap* map, CPolygon* polygon);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetPolygonVertices(CPolygon* polygon, D_DOT* vertices, int* counts, int partCount);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ReleasePolygon(CPolygon* polygon);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CPolygon* ClonePolygon(CPolygon* polygon);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetMapBounds(CGMap* map, D_RECT* bounds);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CGMap* GetMapByIndex(CGMaps* maps, int index);

	/// <summary>
	/// modified is likewise passed as a one-byte boolean.
	/// </summary>
	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetDocumentModified(CGDocument* document, [MarshalAs(UnmanagedType.U1)] bool modified);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetMapCount(CGMaps* maps);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CGMaps* GetDocumentMapCollection(CGDocument* document);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int LoadDocumentFile(CGDocument* document, sbyte* fileName);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void CloseDocument(CGDocument* document);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CGDocument* DuplicateDocument(CGDocument* document);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint* GetSurfaceData(CAnySurface* surface);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint* GetSurfaceBuffer(CAnySurface* surface);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe D_3DOT* GetSurfaceVertexArray(CAnySurface* surface);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetSurfaceVertexCount(CAnySurface* surface);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int ComputeSurfaceGrid(CAnySurface* surface, int mode, D_3DOT* points, int pointCount, uint* first, uint* second, uint* third, D_3DOT* normals, int normalCount, D_DOT* texCoords);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint* GetSurfaceNormals(CAnySurface* surface);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetSurfaceTypeCode(CAnySurface* surface);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetSurIDByPic(sbyte* picture, [MarshalAs(UnmanagedType.U1)] bool create, _GUID* id);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe D_DOT* GetSurfaceVertexAt(CAnySurface* surface, int index);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetSurfaceFaceCount(CAnySurface* surface);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe D_3DOT* GetSurfaceCenter(CAnySurface* surface);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetSurfaceFlags(CAnySurface* surface);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetSurfaceStatus(CAnySurface* surface);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint GetFileAttributesA(sbyte* fileName);

	/// <summary>
	/// Returns a pointer to the first match or null; AbstractPath relies on the null result to stop
	/// scanning.
	/// </summary>
	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* strchr(sbyte* text, int ch);

	/// <summary>
	/// Used by AbstractPath to copy the whole input into the output buffer before trimming it, so
	/// that buffer must hold the full input.
	/// </summary>
	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* lstrcpyA(sbyte* destination, sbyte* source);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe AFX_MODULE_STATE* AfxGetModuleState();

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint GetModuleFileNameA(HINSTANCE__* module, sbyte* fileName, uint size);

	/// <summary>
	/// Wrapped by the DeleteFile helper at the end of the class.
	/// </summary>
	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int DeleteFileA(sbyte* fileName);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* GetStringBufferPtr(AtlStringBuffer* buffer);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe AtlString* JoinStringValues(AtlString* str, AtlString* other);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetStringCapacity(AtlStringBuffer* buffer);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe AtlString* SetStringFromCString(AtlString* str, sbyte* text);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe double modf(double value, double* integerPart);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* AllocateRawMemory(uint size);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void __CxxUnregisterExceptionObject(void* exceptionObject, int result);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxDetectRethrow(void* exceptionPointers);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxRegisterExceptionObject(void* exceptionPointers, void* storage);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __CxxExceptionFilter(void* exceptionPointers, void* type, int adjectives, void* buildObject);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CColourTblDataStream* GetColourTblDataStream(CColourTblFile* file);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int FillStringChar(AtlString* str, sbyte ch, int count);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe AtlString* AppendStringChar(AtlString* str, sbyte ch);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int AddSymbol3DToLibrary(CGSymbol3DLibrary* library, CGSymbol3D* symbol);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetSurSymbolItemAt(CGSurfaceSymbol3D* symbol, int index, CGSurSymbolItem* item);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetSurSymbolItemFlags(CGSurSymbolItem* item, sbyte flags, [MarshalAs(UnmanagedType.U1)] bool enabled);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetSurfaceSymbolItem(CGSurfaceSymbol3D* symbol, int index, CGSurSymbolItem* item);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int SetSymbol3DAt(CGSymbol3DLibrary* library, int index, CGSymbol3D* symbol, short options);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DeleteSurSymbolItem(CGSurSymbolItem* item);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CGSurSymbolItem* CloneSurSymbolItem(CGSurSymbolItem* item);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DeleteSurfaceSymbol3D(CGSurfaceSymbol3D* symbol);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CGSurfaceSymbol3D* CloneSurfaceSymbol3D(CGSurfaceSymbol3D* symbol);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CGSymbol3DLibrary* GetDefaultSym3DLibrary();

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CColourTblFile* LoadColourTblFile(NativeBlock* fileName);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void GetLocalTime(_SYSTEMTIME* time);

	[DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _invalid_parameter_noinfo();

	/// <summary>
	/// Fills a PostDllMain record laid out as a 4-byte flag at offset 0 followed by the instance
	/// handle at offset 4, then calls InternalDllMain with reason 1 only when the flag is nonzero.
	/// The record is returned so the caller can later pass it to ShutdownPostDllMain, which reads
	/// the same two fields.
	/// </summary>
	internal static unsafe PostDllMain* RunPostDllMain(PostDllMain* state)
	{
		*(int*)state = 0;
		*(int*)state = AfxIsModuleDll();
		// The handle is fetched and saved even when the flag is 0, so both fields of the record
		// are written on every call.
		HINSTANCE__* instance = AfxGetInstanceHandleHelper();
		*(HINSTANCE__**)((nint)state + 4) = instance;
		if (*(int*)state != 0)
		{
			InternalDllMain(instance, 1u, null);
		}
		return state;
	}

	/// <summary>
	/// Mirror of RunPostDllMain: with the same nonzero flag it calls InternalDllMain with reason 0
	/// and the handle saved at offset 4; with a zero flag nothing runs, so start and finish stay
	/// paired.
	/// </summary>
	internal static unsafe void ShutdownPostDllMain(PostDllMain* state)
	{
		if (*(int*)state != 0)
		{
			InternalDllMain(*(HINSTANCE__**)((nint)state + 4), 0u, null);
		}
	}

	/// <summary>
	/// Calls RawDllMain with reason 1 and a null handle, then hands the record back untouched;
	/// unlike RunPostDllMain it stores nothing in it.
	/// </summary>
	internal static unsafe PostRawDllMain* RunPostRawDllMain(PostRawDllMain* state)
	{
		RawDllMain(null, 1u, null);
		return state;
	}

	/// <summary>
	/// Makes the reason-1 call now and registers RunRawExitHandler through _atexit_m, so the
	/// reason-0 call happens when the managed exit list runs; each start is thereby paired with one
	/// finish.
	/// </summary>
	internal static unsafe void RegisterRawExitHandler()
	{
		RawDllMain(null, 1u, null);
		_atexit_m((delegate*<void>)&RunRawExitHandler);
	}

	internal static unsafe void RunRawExitHandler()
	{
		RawDllMain(null, 0u, null);
	}

	/// <summary>
	/// Returns true when __native_dllmain_reason is uint.MaxValue, or when __native_vcclrit_reason
	/// holds anything other than uint.MaxValue; otherwise true only when the DllMain reason is
	/// neither 1 nor 0. Example: DllMain reason 1 with the other reason at uint.MaxValue gives
	/// false, while DllMain reason 2 with the same gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeModuleStable()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
	}

	/// <summary>
	/// Returns 0 whatever cookie is passed.
	/// </summary>
	internal static unsafe int KeepAliveCookie(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True in two cases: native initializers exist and NativeInitialized is still false, or
	/// app-domain initializers exist, AppDomainInitialized is false and native startup is still
	/// __uninitialized. With app-domain initializers pending but native startup already begun, the
	/// second case is false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsManagedInitNeeded()
	{
		if ((HasNativeInitializers() && !NativeInitialized) || (HasAppDomainInitializers() && !AppDomainInitialized && __native_startup_state == __enative_startup_state.__uninitialized))
		{
			return true;
		}
		return false;
	}

	internal static void ClearUnloadArmed()
	{
		UnloadEventsArmed = 0;
	}

	internal static void ClearExitInProgress()
	{
		ExitInProgress = 0;
	}

	internal static void ClearStartupPending()
	{
		IsStartupPending = false;
	}

	/// <summary>
	/// These resets return a progress state to NoneValue and leave the int and bool flags above to
	/// the Clear methods.
	/// </summary>
	internal static void ResetExitState()
	{
		ExitState = CrtImplementationDetails.Progress.State.NoneValue;
	}

	internal static void ResetManagedStartupState()
	{
		ManagedStartupState = CrtImplementationDetails.Progress.State.NoneValue;
	}

	internal static void ResetThreadState()
	{
		ThreadState = CrtImplementationDetails.Progress.State.NoneValue;
	}

	internal static void ResetAppDomainState()
	{
		AppDomainState = CrtImplementationDetails.Progress.State.NoneValue;
	}

	/// <summary>
	/// Stores this step's message in the support GC handle before calling InitializeDefaultDomain,
	/// so if that call throws, a handler that reads the slot through GetGcHandleMessage, as
	/// InitializeNativeModule does, reports this text instead of the generic load message.
	/// </summary>
	internal static unsafe void ReportDefaultAppDomainFailure(CrtImplementationDetails.LanguageSupport* support)
	{
		SetGcHandleMessage((GcHandleSlot*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultDomain();
	}

	/// <summary>
	/// Same pattern: sets the message, then registers OnAppDomainUnload with the native unload
	/// hook. Registering does not arm the handler; it stays inert until UnloadEventsArmed becomes
	/// nonzero.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void ReportUnloadRegistrationFailure(CrtImplementationDetails.LanguageSupport* support)
	{
		SetGcHandleMessage((GcHandleSlot*)support, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUnloadHandler(new EventHandler(OnAppDomainUnload));
	}

	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback, then marks native code as uninitialized. AppDomainInitialized is
	/// cleared last and the cookie is not read.
	/// </summary>
	internal static unsafe int RunExitCleanup(void* cookie)
	{
		_exit_callback();
		NativeInitialized = false;
		// _cexit, the reset of the native startup state and the clearing of this flag happen
		// together and only while the flag is set, so a later call with the flag clear skips
		// _cexit.
		if (_is_c_termination_complete)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			_is_c_termination_complete = false;
		}
		AppDomainInitialized = false;
		return 0;
	}

	/// <summary>
	/// Unload event handler. PrePrepareMethod has the runtime prepare it ahead of time so it can
	/// run inside a constrained region. It runs the app exit callback at most once per arming: the
	/// exchange sets ExitInProgress to 1 and only the caller that saw 0 goes on, dropping one count
	/// from _exit_lock.
	/// </summary>
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnAppDomainUnload(object source, EventArgs arguments)
	{
		if (UnloadEventsArmed != 0 && Interlocked.Exchange(ref ExitInProgress, 1) == 0)
		{
			// Example: with _exit_lock at 1 the decrement gives 0, so this call returns the
			// external locks after the callback; at 2 it gives 1 and the release is left to
			// whoever drops the last count.
			bool flag = Interlocked.Decrement(ref _exit_lock) == 0;
			RunAppExitCallback();
			if (flag)
			{
				return_external_locks();
			}
		}
	}

	/// <summary>
	/// Undoes the _exit_lock count taken in InitializeNativeModule: decrements it, runs the app
	/// exit callback and returns the external locks when the count reaches zero. An exception from
	/// this cleanup is not thrown on; it is chained to innerException, the failure that started the
	/// abort, and the caller then reports that original failure.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static unsafe void AbortRegistration(CrtImplementationDetails.LanguageSupport* support, Exception innerException)
	{
		try
		{
			// Same rule as OnAppDomainUnload: the call that takes the count to 0 returns the
			// external locks, after the callback has run.
			bool num = Interlocked.Decrement(ref _exit_lock) == 0;
			RunAppExitCallback();
			if (num)
			{
				return_external_locks();
			}
		}
		catch (Exception ex)
		{
			ChainExceptions(innerException, ex);
		}
		catch
		{
			// A thrown object that is not an Exception cannot be captured in this handler, so null
			// is chained in its place.
			ChainExceptions(innerException, null);
		}
	}

	/// <summary>
	/// Startup driver: sets the generic failure message, counts this module into _exit_lock, then
	/// runs RunModuleInitializers. On any failure it undoes the count through AbortRegistration,
	/// only if the count was taken, and reports the message the GC handle holds at that moment
	/// together with the exception.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void InitializeNativeModule(CrtImplementationDetails.LanguageSupport* support)
	{
		bool flag = false;
		// Marks the following try as a constrained execution region, so the runtime prepares its
		// handlers ahead of time and they are not cut short by out-of-band failures such as thread
		// aborts.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetGcHandleMessage((GcHandleSlot*)support, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// With the try empty, the work sits in the finally block, which a thread abort cannot
			// interrupt, so the increment and flag = true happen together or not at all and the
			// catch handlers below can rely on flag.
			try
			{
			}
			finally
			{
				// Paired with the decrement in AbortRegistration or OnAppDomainUnload;
				// return_external_locks is reached only once every count taken here has been
				// dropped.
				Interlocked.Increment(ref _exit_lock);
				flag = true;
			}
			// Failures from here on find flag set and so have the count undone before reporting.
			RunModuleInitializers(support);
		}
		catch (Exception ex)
		{
			if (flag)
			{
				AbortRegistration(support, ex);
			}
			// The message read here is whichever step wrote it last, for example the default
			// appdomain text from ReportDefaultAppDomainFailure.
			ReportStartupFailure(GetGcHandleMessage((GcHandleSlot*)support), ex);
		}
		catch
		{
			if (flag)
			{
				AbortRegistration(support, null);
			}
			ReportStartupFailure(GetGcHandleMessage((GcHandleSlot*)support), (Exception)null);
		}
	}

	/// <summary>
	/// Allocates the GC handle that carries step messages and returns the same pointer so it can be
	/// used in place; ReleaseNativeHandle frees it. InitializeNativeModule and the Report methods
	/// read and write this handle, so it has to exist before they run.
	/// </summary>
	internal static unsafe CrtImplementationDetails.LanguageSupport* AcquireNativeHandle(CrtImplementationDetails.LanguageSupport* support)
	{
		AllocateGcHandle((GcHandleSlot*)support);
		return support;
	}

	internal static unsafe void ReleaseNativeHandle(CrtImplementationDetails.LanguageSupport* support)
	{
		FreeGcHandle((GcHandleSlot*)support);
	}

	/// <summary>
	/// Stores the handle value as a 32-bit int in the first four bytes of the slot; the Set, Get
	/// and Free helpers read it back from there.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe GcHandleSlot* AllocateGcHandle(GcHandleSlot* slot)
	{
		// GCHandle.Alloc(null) gives a Normal handle with no target, so whatever string is later
		// set as its target stays alive until the handle is freed.
		IntPtr val = (IntPtr)GCHandle.Alloc(null);
		*(int*)slot = (int)val;
		return slot;
	}

	/// <summary>
	/// Frees the handle and writes 0 into the slot, so the slot no longer holds the value of a
	/// freed handle.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void FreeGcHandle(GcHandleSlot* slot)
	{
		IntPtr value = new IntPtr(*(int*)slot);
		((GCHandle)value).Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Replaces the handle's target and returns the slot pointer unchanged. The earlier message is
	/// dropped, so the handle holds only the latest step's text.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe GcHandleSlot* SetGcHandleMessage(GcHandleSlot* slot, string message)
	{
		IntPtr value = new IntPtr(*(int*)slot);
		GCHandle handle = (GCHandle)value;
		handle.Target = message;
		return slot;
	}

	/// <summary>
	/// Returns the current target as a string; null if no message was set since allocation.
	/// </summary>
	internal static unsafe string GetGcHandleMessage(GcHandleSlot* slot)
	{
		IntPtr value = new IntPtr(*(int*)slot);
		return (string)((GCHandle)value).Target;
	}

	/// <summary>
	/// Adds OnAppDomainExit to the app-domain exit list through _atexit_m_appdomain.
	/// </summary>
	internal static unsafe void RegisterAppDomainExit()
	{
		_atexit_m_appdomain((delegate*<void>)&OnAppDomainExit);
	}

	/// <summary>
	/// Calls ensure_all_get_called only when all_get_called reports false, then asks again, so the
	/// result says whether the condition holds after the attempt rather than before it.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureExitListReady()
	{
		if (!all_get_called())
		{
			ensure_all_get_called();
		}
		return all_get_called();
	}

	/// <summary>
	/// Creates the managed exit list when EnsureExitListReady succeeds: a 128-byte HGlobal buffer
	/// of 32 entries at 4 bytes each, its start stored encoded in both begin and end, begin equal
	/// to end marking it empty. Returns 1 on success and 0 when the check fails, leaving the list
	/// fields unchanged.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		int result = 0;
		if (EnsureExitListReady() == true)
		{
			// AllocHGlobal throws OutOfMemoryException instead of returning zero, so failure to
			// allocate leaves this method by exception.
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_m = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same setup for the app-domain list, except that it returns 1 even when EnsureExitListReady
	/// fails and nothing is allocated.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		if (EnsureExitListReady() == true)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32;
		}
		return 1;
	}

	/// <summary>
	/// Reads the handle value stored as an int in the holder; 0 means no handle and gives null,
	/// otherwise the GCHandle is rebuilt from that value and returned boxed as a ValueType.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe ValueType GetManagedHandleValue(ManagedHandleHolder* holder)
	{
		int handleValue = *(int*)holder;
		if (handleValue != 0)
		{
			IntPtr value = new IntPtr(handleValue);
			return (ValueType)GCHandle.FromIntPtr(value);
		}
		return null;
	}

	/// <summary>
	/// Reaches the Module through a type declared in this module, so the handle always refers to
	/// this module regardless of the caller.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		Module module = typeof(CrtImplementationDetails.ThisModule).Module;
		return module.ModuleHandle;
	}

	/// <summary>
	/// Treats the incoming pointer's value as a metadata method token: the token is resolved in
	/// this module's metadata and the native entry point of the method it names is returned as a
	/// callable pointer. A value that is not a method token of this module makes
	/// ResolveMethodHandle throw.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle;
		IntPtr functionPointer;
		moduleHandle = GetThisModuleHandle();
		// The cast keeps the low 32 bits of the pointer value, which is the width of a metadata
		// token.
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	internal static int _AfxInitManaged()
	{
		return 0;
	}

	/// <summary>
	/// The app argument plays no part; the message map comes from GetThisMessageMap.
	/// </summary>
	internal static unsafe AFX_MSGMAP* GetAppMessageMap(CSurTexMappingApp* app)
	{
		return GetThisMessageMap();
	}

	/// <summary>
	/// Treats the derived application object as its CWinApp base and runs the base ExitInstance on
	/// it.
	/// </summary>
	internal static unsafe void ExitSurTexApp(CSurTexMappingApp* app)
	{
		ExitInstance((CWinApp*)(void*)app);
	}

	/// <summary>
	/// Runs the base InitAppInstance and returns 1 whatever that call returned.
	/// </summary>
	internal static unsafe int InitSurTexApp(CSurTexMappingApp* app)
	{
		InitAppInstance((CWinApp*)(void*)app);
		return 1;
	}

	/// <summary>
	/// The dump, release and serialize hooks have empty bodies, so calling them changes nothing.
	/// </summary>
	internal static unsafe void DumpObject(CObject* obj, CDumpContext* dc)
	{
	}

	internal static unsafe void ReleaseObjectData(CObject* obj)
	{
	}

	internal static unsafe void SerializeObject(CObject* obj, CArchive* ar)
	{
	}

	/// <summary>
	/// Writes the vertex-colour flag into the int at byte offset 128 of the CSurfTex object, stored
	/// exactly as given.
	/// </summary>
	internal static unsafe void SetSurfHasVertexColor(CSurfTex* surfTex, int lSurHasVerClr)
	{
		*(int*)((nint)surfTex + 128) = lSurHasVerClr;
	}

	/// <summary>
	/// Stores the orientation value in the int at offset 132, directly after the vertex-colour flag
	/// at 128.
	/// </summary>
	internal static unsafe void SetSurfOrientation(CSurfTex* surfTex, int oriDisp)
	{
		*(int*)((nint)surfTex + 132) = oriDisp;
	}

	/// <summary>
	/// Returns app; other is ignored.
	/// </summary>
	internal static unsafe CSurfTexApp* ReturnSurfTexApp(CSurfTexApp* app, CSurfTexApp* other)
	{
		return app;
	}

	/// <summary>
	/// Copies szPathFileName into szPath and cuts the copy just after the last character with code
	/// 92, keeping everything up to and including that character. If no such character exists, ptr
	/// stays at the start and szPath becomes empty. Example: a 9-character input with that
	/// character at index 2 and index 5 moves ptr to index 3, then to 6, finds no more, and the
	/// result has length 6.
	/// </summary>
	internal static unsafe void AbstractPath(sbyte* szPathFileName, sbyte* szPath)
	{
		lstrcpyA(szPath, szPathFileName);
		sbyte* ptr = szPath;
		// This first search decides whether the loop runs at all, because each loop step adds 1 to
		// a match pointer and so needs at least one match.
		if (strchr(szPath, 92) != null)
		{
			do
			{
				// Each step moves just past the next match, so when the loop ends ptr points at
				// the character after the last one.
				ptr = strchr(ptr, 92) + 1;
			}
			while (strchr(ptr, 92) != null);
		}
		*ptr = 0;
	}

	/// <summary>
	/// Reads the object's configuration first, then builds the pixel data from the two string
	/// blocks at offsets 72 and 40 of the CSurfTex; the result of Gen_SurTex_PixelData is returned
	/// unchanged.
	/// </summary>
	internal static unsafe int LoadSurfTexFile(CSurfTex* surfTex, sbyte* pFileName)
	{
		ReadFileConfigInfo(surfTex);
		return Gen_SurTex_PixelData(surfTex, (NativeBlock*)((nint)surfTex + 72), (NativeBlock*)((nint)surfTex + 40));
	}

	/// <summary>
	/// Maps each 3D point into a unit square using the x bounds at offsets 8 and 24 and the y
	/// bounds at offsets 16 and 32 of the CSurfTex, writing one 2D point per input. x becomes (x -
	/// minX) / xRange; y is flipped to (maxY - y) / yRange, so the upper bound maps to 0. Example:
	/// x bounds 100..300, y bounds 50..150 and point (200, 75, z) give (0.5, 0.75). z is not read,
	/// and pVertexObj must hold lPntNum entries.
	/// </summary>
	internal static unsafe int MapVerticesToUnitRange(CSurfTex* surfTex, D_DOT* pVertexObj, D_3DOT* pPntList, int lPntNum)
	{
		// The spans are computed once before the loop, so each point needs only a subtraction and
		// a division per axis.
		double xRange = *(double*)((nint)surfTex + 24) - *(double*)((nint)surfTex + 8);
		double yRange = *(double*)((nint)surfTex + 32) - *(double*)((nint)surfTex + 16);
		D_DOT* ptr = pVertexObj;
		D_3DOT* ptr2 = pPntList;
		// Input points are 24 bytes apart (three doubles), so lPntNum points end lPntNum * 24
		// bytes after the start; with lPntNum 0 the start equals the end and the loop is skipped.
		D_3DOT* ptr3 = (D_3DOT*)(lPntNum * 24 + (nint)pPntList);
		if ((nint)pPntList != (nint)ptr3)
		{
			do
			{
				*(double*)ptr = (*(double*)ptr2 - *(double*)((nint)surfTex + 8)) / xRange;
				*(double*)((nint)ptr + 8) = (*(double*)((nint)surfTex + 32) - *(double*)((nint)ptr2 + 8)) / yRange;
				ptr2 = (D_3DOT*)((nint)ptr2 + 24);
				// Outputs advance 16 bytes (two doubles) while inputs advance 24.
				ptr = (D_DOT*)((nint)ptr + 16);
			}
			while ((nint)ptr2 != (nint)ptr3);
		}
		// Returns 1 whether or not any point was processed.
		return 1;
	}

	/// <summary>
	/// Fits a pixel size to the shape of dataRect: width is the double at offset 16 minus the one
	/// at offset 0, height the one at offset 24 minus the one at offset 8. If either span has
	/// magnitude below 1e-5 it returns 0 and leaves both sizes untouched. Otherwise each size is
	/// capped at 65536, the side along the shorter span is recomputed from the other to keep the
	/// rectangle's aspect ratio, and 1 is returned.
	/// </summary>
	internal static unsafe int ClampRectDimensions(CSurfTex* surfTex, D_RECT* dataRect, int* lWidth, int* lHeight)
	{
		double height = *(double*)((nint)dataRect + 24) - *(double*)((nint)dataRect + 8);
		double width = *(double*)((nint)dataRect + 16) - *(double*)dataRect;
		if (Math.Abs(width) >= 1E-05 && Math.Abs(height) >= 1E-05)
		{
			// Caps run before the aspect step, so the side that is kept as given is at most 65536.
			if (*lWidth > 65536)
			{
				*lWidth = 65536;
			}
			if (*lHeight > 65536)
			{
				*lHeight = 65536;
			}
			double scaled;
			// Example: spans of 200 by 100 with sizes 1000 and 900 take this branch: 1000 / 200 *
			// 100 = 500 goes to _GetIntValue and becomes the new height. Equal spans fall to the
			// else branch.
			if (width > height)
			{
				scaled = (double)(*lWidth) / width * height;
				*lHeight = _GetIntValue(scaled);
			}
			else
			{
				// Example: spans of 100 by 400 with height 800 give 800 / 400 * 100 = 200 for the
				// width.
				scaled = (double)(*lHeight) / height * width;
				*lWidth = _GetIntValue(scaled);
			}
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Returns its argument; no lookup happens.
	/// </summary>
	internal static unsafe CSurfTexApp* GetSurfTexAppInstance(CSurfTexApp* app)
	{
		return app;
	}

	internal static unsafe void ReleaseSurfTexApp(CSurfTexApp* app)
	{
	}

	/// <summary>
	/// Wraps UpdateSurfHColor so that any result below 1 comes back as 0: a return of -3 gives 0,
	/// while 2 is passed through as 2.
	/// </summary>
	internal static unsafe int UpdateSurfColorSafe(CAnySurface* anySur, StdColourTableList* clrTblList)
	{
		int num = UpdateSurfHColor(anySur, clrTblList);
		if (num < 1)
		{
			num = 0;
		}
		return num;
	}

	/// <summary>
	/// Forwards to the DeleteFileA import and returns its result unchanged.
	/// </summary>
	internal static unsafe int DeleteFile(sbyte* lpFileName)
	{
		return DeleteFileA(lpFileName);
	}
}
