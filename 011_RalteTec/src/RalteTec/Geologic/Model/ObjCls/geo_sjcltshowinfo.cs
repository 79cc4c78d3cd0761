namespace RalteTec.Geologic.Model.ObjCls 
{
	/// <summary>
	/// 数据采集断层显示参数（三维窗口内使用）
	/// </summary>
	public class Geo_SJCLTShowInfo
	{
		/// <summary>
		/// 数据采集断层表达方式
		/// </summary>
		public short cSDType;
		/// <summary>
		/// 数据采集断层线颜色(-1为地层颜色)
		/// </summary>
		public int nSDColorS;
		/// <summary>
		/// 数据采集断层表达半径
		/// </summary>
		public double dSDRadis;
		/// <summary>
		/// 数据采集断层符号颜色(-1为地层颜色)
		/// </summary>
		public int nSDColorA;
		/// <summary>
		/// 数据采集断层符号厚度
		/// </summary>
		public double dSDThinkness;
		/// <summary>
		/// 数据采集断层符号长度
		/// </summary>
		public double dSDExtendLength;
		/// <summary>
		/// 数据采集断层软破碎带颜色
		/// </summary>
		public int nSLColorS;
		/// <summary>
		/// 数据采集断层软破碎带厚度
		/// </summary>
		public double dSLThinkness;
	}

	/// <summary>
	/// 断层参数信息
	/// </summary>
	public class Geo_FaultParam
	{
		/// <summary>
		/// 断层符号延展值
		/// </summary>
		public double dFaultExtend;
		/// <summary>
		/// 断层实际厚度
		/// </summary>
		public double dThickness;
	}
}
