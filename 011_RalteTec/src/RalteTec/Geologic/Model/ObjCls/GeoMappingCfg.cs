namespace RalteTec.Geologic.Model.ObjCls
{
	/// <summary>
	/// Each method that takes a name converts it to an ANSI buffer and frees that buffer after the
	/// native call returns.
	/// </summary>
	public class GeoMappingCfg: System.IDisposable
	{
		private readonly MappingCfgHandle m_native;

		/// <summary>
		/// The native result code is returned without interpretation.
		/// </summary>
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

		/// <summary>
		/// The name is freed after deletion, whatever the result code.
		/// </summary>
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
