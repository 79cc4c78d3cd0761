namespace RalteTec.Geologic.Model.ObjCls 
{
	/// <summary>
	/// 工程基本信息
	/// </summary>
	public class Geo_MapPrjInfo
	{
		/// <summary>
		/// 工程唯一标识
		/// </summary>
		public string szMapPrjID;
		/// <summary>
        /// 工程名称
		/// </summary>
		public string szName;
		/// <summary>
        /// 数据库
		/// </summary>
		public string szGDBURL;
		/// <summary>
        /// 单位
		/// </summary>
		public string szDepartment;
		/// <summary>
        /// 时间
		/// </summary>
		public string szTime;
		/// <summary>
        /// 负责人
		/// </summary>
		public string szCreator;
		/// <summary>
        /// 地址
		/// </summary>
		public string szAddress;
		/// <summary>
        /// 备注
		/// </summary>
		public string szRemark;
		/// <summary>
        /// HDF文件路径
		/// </summary>
		public string szHDFURL;
		/// <summary>
        /// 是否关联工程相对深度
		/// </summary>
		public int bIsRelativeDepth;
		/// <summary>
        /// 成图深度
		/// </summary>
		public double dDepth;
		/// <summary>
        /// 成图精度，默认1e-5
		/// </summary>
		public double dMappingAccuracy;
		/// <summary>
        /// X值最小值
		/// </summary>
		public double dXMin;
		/// <summary>
        /// X值最大值
		/// </summary>
		public double dXMax;
		/// <summary>
        /// Y值最小值
		/// </summary>
		public double dYMin;
		/// <summary>
        /// Y值最大值
		/// </summary>
		public double dYMax;
		/// <summary>
        /// 坐标系的ID
		/// </summary>
		public int nRsID;

		/// <summary>
        /// 构造函数
		/// </summary>
		public Geo_MapPrjInfo()
		{
			// String fields start empty rather than null; the numeric fields not set here keep the
			// default of zero.
			string emptyStr = "";
			szMapPrjID = emptyStr;
			szName = emptyStr;
			szGDBURL = emptyStr;
			szDepartment = emptyStr;
			szTime = emptyStr;
			szCreator = emptyStr;
			szAddress = emptyStr;
			szRemark = emptyStr;
			szHDFURL = emptyStr;

			// Mapping accuracy is the only number given a non-zero default (1e-5); depth, extents
			// and nRsID stay 0, and bIsRelativeDepth stays 0, meaning not relative.
			dMappingAccuracy = 1e-5;
		}
	};
}
