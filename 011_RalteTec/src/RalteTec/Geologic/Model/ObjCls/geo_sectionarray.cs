using System;

namespace RalteTec.Geologic.Model.ObjCls 
{
	/// <summary>
	/// 剖面阵列创建参数
	/// </summary>
	public class Geo_SectionArray
	{
		/// <summary>
		/// （剖面之间）间距
		/// </summary>
		public double dSpace;
		/// <summary>
		/// 剖面数量
		/// </summary>
		public long nNum;
		/// <summary>
		/// 起始剖面编号
		/// </summary>
		public Int64 nStartNo;
		/// <summary>
		/// 编号增量
		/// </summary>
		public long nIncrease;
		/// <summary>
		/// 阵列类型
		/// </summary>
		public short nType;
	}
}
