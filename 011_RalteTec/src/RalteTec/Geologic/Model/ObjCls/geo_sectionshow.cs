using System;
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Geologic.Model.ObjCls 
{
	/// <summary>
	/// 切割显示参数
	/// </summary>
	public class Geo_SectionShow
	{
		/// <summary>
		/// 横向比例尺
		/// </summary>
		public double dXrate;
		/// <summary>
		/// 纵向比例尺
		/// </summary>
		public double dYrate;
	}

	/// <summary>
	/// 剖面平面线信息
	/// </summary>
	public class Geo_Sect2DLine
	{
		/// <summary>
		/// 剖面平面线点位
		/// </summary>
		public List<Dot> line;
		/// <summary>
		/// 剖面编号
		/// </summary>
		public Int64 nNo;
	}
}
