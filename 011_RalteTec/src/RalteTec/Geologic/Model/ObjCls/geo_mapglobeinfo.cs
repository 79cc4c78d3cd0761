namespace RalteTec.Geologic.Model.ObjCls 
{
	/// <summary>
	/// 三维地图当前窗口信息
	/// </summary>
	public class Geo_MapGlobeInfo
	{
		/// <summary>
		/// 工作空间根路径
		/// </summary>
		public string szRootPath;
		/// <summary>
		/// 当前3D地图地质数据库URL
		/// </summary>
		public string szCurGDBURL;
		/// <summary>
		/// 当前3D地图工程名称
		/// </summary>
		public string szCurName;
		/// <summary>
		/// 当前3D地图工程文件路径
		/// </summary>
		public string szCurPrjPath;

		/// <summary>
		/// 构造函数
		/// </summary>
		public Geo_MapGlobeInfo()
		{
			// All four paths start as empty strings rather than null, so callers can read or
			// concatenate them before any value is assigned.
			string emptyStr = "";
			szRootPath = emptyStr;
			szCurGDBURL = emptyStr;
			szCurName = emptyStr;
			szCurPrjPath = emptyStr;
		}
	};
}
