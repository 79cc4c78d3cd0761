namespace RalteTec.Geologic.Model.ObjCls 
{
	/// <summary>
	/// 工程内依附于数据库的IO文件
	/// </summary>
	public class BaseGmInfo
	{
		#region 地质综合柱状图相关函数操作

		/// <summary>
		/// 获得地质综合柱状图
		/// </summary>
		/// <param name="szGMPName">工程名称（+路径）</param>
		/// <param name="info">输出信息</param>
		/// <returns>是否成功</returns>
		public static unsafe int GetGeoCHSInfo(string szGMPName, Geo_CmpositiveHistogram_Struct* info)
		{
			// This overload always returns 0 and never writes to info.
			return 0;
		}

		/// <summary>
		/// 获得地质综合柱状图
		/// </summary>
		/// <param name="szFile">文件路径及名称</param>
		/// <param name="info">输出信息</param>
		/// <returns>是否成功</returns>
		public static unsafe int GetGeoCHSInfoByPath(string szFile, Geo_CmpositiveHistogram_Struct* info)
		{
			// This overload always returns 0 and never writes to info.
			return 0;
		}

		/// <summary>
		/// 获取当前的地质填图工程信息，返回 1（无当前工程时返回 0）
		/// </summary>
		public static unsafe int GetCurGMPInfo(ref Geo_MapPrjInfo info)
		{
			if (info == null)
				info = new Geo_MapPrjInfo();
			return NativeInterop.BaseGmInfo_GetCurGMPInfo(info);
		}

		/// <summary>
		/// 设置当前工程的数据源参数
		/// </summary>
		public static unsafe void SetDataSourceParam(Geo_DataURL dataUrl)
		{
			if (dataUrl != null)
				NativeInterop.BaseGmInfo_SetDataSourceParam(dataUrl);
		}
		#endregion

		/// <summary>
		/// 配置文件日志
		/// </summary>
		/// <param name="pMessage">错误信息</param>
		/// <param name="pFileName">文件名字</param>
		public static unsafe void GeoCfgLog(string pMessage, string pFileName)
		{
			// Both strings are turned into native ANSI buffers before the call, because the native
			// log routine takes char pointers.
			sbyte* message = Module1.ManagedString2UnmanagedStringA(pMessage);
			sbyte* fileName = Module1.ManagedString2UnmanagedStringA(pFileName);
			// The buffers are handed back only after the log call returns, since the call reads
			// them.
			Module1.dwg(message, fileName);
			// Each buffer is freed only when its conversion produced one, so a null result is
			// never passed to the free routine.
			if (message != null)
			{
				Module1.dtv(message);
			}
			if (fileName != null)
			{
				Module1.dtv(fileName);
			}
		}
	}
}
