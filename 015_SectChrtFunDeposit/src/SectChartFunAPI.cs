/*
 * Static wrappers pass the application frame from Module1.AppFrm() to native section-map and
 * 2D-to-3D routines, and return their results as one-byte booleans.
 */
using System;
using System.Runtime.InteropServices;

namespace SectChrtFunDeposit
{
    public class SectChartFunAPI : IDisposable
    {
		public SectChartFunAPI()
		{
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool ActiveSectTopReg()
		{
			return Module1.SectMapTreeOpe_ActiveSectTopReg(Module1.AppFrm());
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool SectFdClsToMapTree(string strFdsPath, [MarshalAs(UnmanagedType.U1)] bool bActive)
		{
			sbyte* ptr;
			// The path is copied into unmanaged ANSI memory so the native call can take it as a
			// char pointer, and the finally block frees that memory even if the call throws.
			IntPtr value = Marshal.StringToHGlobalAnsi(strFdsPath);
			try
			{
				ptr = (sbyte*)value.ToPointer();
				return Module1.SectMapTreeOpe_SectFdClsToMapTree(Module1.AppFrm(), ptr, bActive);
			}
			finally
			{
				Marshal.FreeHGlobal(value);
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool ConvertActiveCurSectTo3D()
		{
			return Module1.Sect2D3D_ActiveCurSectTo3D(Module1.AppFrm());
		}
		/// <summary>
		/// Empty body, so disposing releases nothing yet.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposeManagedResources)
		{

		}

	    #region IDisposable 成员

	    public void Dispose()
	    {
		    Dispose(true);
		    GC.SuppressFinalize(this);
	    }

	    #endregion
    }
}
