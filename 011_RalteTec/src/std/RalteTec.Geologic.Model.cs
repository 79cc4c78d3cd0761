/*
 * Passes progress reports from native code on to a managed event. GetCallBackFuncPointer turns the
 * private CallBack method into an unmanaged function pointer and keeps its delegate alive with a
 * GCHandle. When native code calls that pointer, ProgressMsg fires with nMsg as the current value,
 * lPara as the maximum and wPara converted to a string. ReleaseCallBack, reached from both Dispose
 * paths, frees the handle and zeroes the stored pointer. The std allocator structs have no fields,
 * and their ComparePointers methods have empty bodies.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.VisualC;
using RalteTec.Geologic.Model.ArealModel;
using std;

namespace std
{
	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct DDotVectorAllocator
	{
		[SpecialName]
		public unsafe static void ComparePointers(DDotVectorAllocator* a, DDotVectorAllocator* b)
		{
		}
	}
}
namespace std
{
	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct BoreHoleAllocator
	{
		[SpecialName]
		public unsafe static void ComparePointers(BoreHoleAllocator* a, BoreHoleAllocator* b)
		{
		}
	}
}
namespace std
{
	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct BaseLayAttAllocator
	{
		[SpecialName]
		public unsafe static void ComparePointers(BaseLayAttAllocator* a, BaseLayAttAllocator* b)
		{
		}
	}
}
namespace RalteTec.Geologic.Model.ArealModel
{
	public class GeoProgress
	{
		public delegate void ProgressHandler(int CurValue, int MaxValue, string strMsg);

		private delegate void ProgressMsgInfo(uint nMsg, int lPara, int wPara);

		private ProgressHandler ProgressMsgEvent;

		private GCHandle m_delegateHandle;

		private IntPtr m_CallBackPtr;

		public event ProgressHandler ProgressMsg
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Synchronized accessors lock on this instance, so concurrent subscribe and
				// unsubscribe calls do not lose handlers.
				ProgressMsgEvent = (ProgressHandler)Delegate.Combine(ProgressMsgEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ProgressMsgEvent = (ProgressHandler)Delegate.Remove(ProgressMsgEvent, value);
			}
		}

		public GeoProgress()
		{
			m_CallBackPtr = IntPtr.Zero;
		}

		private void ReleaseCallBack()
		{
			if (m_delegateHandle.IsAllocated)
			{
				m_delegateHandle.Free();
			}
			m_CallBackPtr = IntPtr.Zero;
		}

		[SpecialName]
		protected void raise_ProgressMsg(int value0, int value1, string value2)
		{
			// Copying to a local first means a handler removed on another thread between the check
			// and the call cannot lead to a null invocation.
			ProgressHandler progressMsgEvent = ProgressMsgEvent;
			if (progressMsgEvent != null)
			{
				progressMsgEvent(value0, value1, value2);
			}
		}

		public IntPtr GetCallBackFuncPointer()
		{
			ProgressMsgInfo progressMsgInfo = CallBack;
			// Each call frees the previous handle, so a pointer returned earlier no longer has a
			// GCHandle keeping its delegate alive.
			if (m_delegateHandle.IsAllocated)
			{
				m_delegateHandle.Free();
			}
			IntPtr intPtr;
			// Without this handle the delegate could be collected while native code still holds
			// the pointer from GetFunctionPointerForDelegate.
			m_delegateHandle = GCHandle.Alloc(progressMsgInfo);
			intPtr = Marshal.GetFunctionPointerForDelegate(progressMsgInfo);
			m_CallBackPtr = intPtr;
			return m_CallBackPtr;
		}

		private unsafe void CallBack(uint nMsg, int lPara, int wPara)
		{
			string text = string.Empty;
			// A zero wPara leaves the message empty instead of being converted.
			if (wPara != 0)
			{
				text = Module1.UnManagedString2ManagedStringA(wPara);
			}
			ProgressHandler progressMsgEvent = ProgressMsgEvent;
			if (progressMsgEvent != null)
			{
				progressMsgEvent((int)nMsg, lPara, text);
			}
		}

		/// <summary>
		/// Both the explicit path (disposing true) and the finalizer path release the callback handle.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseCallBack();
				return;
			}
			ReleaseCallBack();
		}
	}
}
namespace std
{
	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct DoubleAllocator
	{
		[SpecialName]
		public unsafe static void ComparePointers(DoubleAllocator* a, DoubleAllocator* b)
		{
		}
	}
}
