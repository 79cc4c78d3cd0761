using System;
using System.Collections.Generic;

namespace RalteTec.Geologic.Model.ObjCls 
{
	/// <summary>
	/// 综合柱状图表信息结构
	/// </summary>
	public class Geo_CmpositiveHistogram
	{
		/// <summary>
		/// 地质时代符号
		/// </summary>
		public List<int> ageSign;
		/// <summary>
		/// 字母代号
		/// </summary>
		public List<String> strApha;
		/// <summary>
		/// 岩性组
		/// </summary>
		public List<String> litho;
		/// <summary>
		/// 层位
		/// </summary>
		public List<String> geoName;
		/// <summary>
		/// 厚度范围
		/// </summary>
		public List<double> thickness;
		/// <summary>
		/// 图例颜色
		/// </summary>
		public List<int> color;
		/// <summary>
		/// 花纹
		/// </summary>
		public List<int> pattern;
		/// <summary>
		/// 花纹高度
		/// </summary>
		public List<double> pattHeight;
		/// <summary>
		/// 花纹宽度
		/// </summary>
		public List<double> pattWidth;
		/// <summary>
		/// 花纹背景色
		/// </summary>
		public List<int> bgColor;
		/// <summary>
		/// 备注
		/// </summary>
		public List<String> remark;

		/// <summary>
		/// 构造函数
		/// </summary>
		public Geo_CmpositiveHistogram()
		{
			// Every list is created empty here, so the table has zero rows and no list is ever
			// null after construction.
			ageSign = new List<int>();
			// The lists are parallel, one entry per row, so index i across all of them describes
			// one stratum; adding to some lists and not the others breaks that alignment.
			strApha = new List<string>();
			litho = new List<string>();
			geoName = new List<string>();
			thickness = new List<double>();
			color = new List<int>();
			pattern = new List<int>();
			pattHeight = new List<double>();
			pattWidth = new List<double>();
			bgColor = new List<int>();
			remark = new List<string>();

		}
	};
}
