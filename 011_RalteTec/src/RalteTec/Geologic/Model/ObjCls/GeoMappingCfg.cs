/*
 * Wraps a native mapping-configuration object that the constructor allocates. The GMPC methods
 * share one pattern: convert the name to a native ANSI string, call the matching Module1 function,
 * free the string, and return the native int unchanged. CloseGMPC takes no name. GetGMGC and
 * SetGMGC exchange scene-dispatch info through NativeInterop. Dispose releases the handle.
 */
namespace RalteTec.Geologic.Model.ObjCls
{
	public class GeoMappingCfg: System.IDisposable
	{
		private readonly MappingCfgHandle m_native;

		public unsafe GeoMappingCfg()
		{
			m_native = new MappingCfgHandle();
			m_native.Attach((CGeoMappingCfg*)Module1.@new(4));
		}

		/// <summary>
		/// 获取当前的场景调度信息
		/// </summary>
		public unsafe void GetGMGC(ref Geo_MapGlobeInfo info)
		{
			// A null argument is replaced by a new instance and assigned back through ref, so the
			// native call always has an object to fill and the caller always gets one back.
			if (info == null)
				info = new Geo_MapGlobeInfo();
			NativeInterop.GeoMappingCfg_GetGMGC(MappingCfgHandle.op_MemberSelection(m_native), info);
		}

		/// <summary>
		/// 保存场景调度信息
		/// </summary>
		public unsafe void SetGMGC(Geo_MapGlobeInfo info)
		{
			// A null info is ignored silently and makes no native call.
			if (info != null)
				NativeInterop.GeoMappingCfg_SetGMGC(MappingCfgHandle.op_MemberSelection(m_native), info);
		}

		public unsafe int IsExistGMPC(string szGMPName)
		{
			sbyte* value = Module1.ManagedString2UnmanagedStringA(szGMPName);
			int result = Module1.IsExistGMPC(MappingCfgHandle.op_MemberSelection(m_native), value);
			if (value != null)
			{
				Module1.m_MM_Free(value);
			}
			return result;
		}

		public unsafe int OpenGMPC(string szGMPName)
		{
			sbyte* value = Module1.ManagedString2UnmanagedStringA(szGMPName);
			int result = Module1.OpenGMPC(MappingCfgHandle.op_MemberSelection(m_native), value);
			if (value != null)
			{
				Module1.m_MM_Free(value);
			}
			return result;
		}

		public unsafe int CloseGMPC()
		{
			return Module1.CloseGMPC(MappingCfgHandle.op_MemberSelection(m_native));
		}

		public unsafe int DeleteGMPC(string szGMPName)
		{
			sbyte* value = Module1.ManagedString2UnmanagedStringA(szGMPName);
			int result = Module1.DeleteGMPC(MappingCfgHandle.op_MemberSelection(m_native), value);
			if (value != null)
			{
				Module1.m_MM_Free(value);
			}
			return result;
		}

		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				m_native.Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
