namespace RalteTec.Geologic.Model.ObjCls 
{
	/// <summary>
	/// 构造面中输出项信息表
	/// </summary>
	public class Geo_Outside_Line
	{
		/// <summary>
		/// 平面/线构造-勘探点数据
		/// </summary>
		public string strGPoint;
		/// <summary>
		/// 平面/线构造-揭示线数据
		/// </summary>
		public string strRouting;
		/// <summary>
		/// 平面/线构造-外推线数据
		/// </summary>
		public string strBoundary;
		/// <summary>
		/// 平面/线构造-产状点数据
		/// </summary>
		public string strAttitude;
		/// <summary>
		/// 构造函数
		/// </summary>
		public Geo_Outside_Line()
		{
			// All four data paths start as empty strings rather than null, so an unset path reads
			// as "".
			string emptyStr = "";
			strGPoint = emptyStr;
			strRouting = emptyStr;
			strBoundary = emptyStr;
			strAttitude = emptyStr;
		}
	};

	/// <summary>
	/// 平面/线构造-实测数据
	/// </summary>
	public class Geo_Actual_Material
	{
		/// <summary>
		/// 实测线数据
		/// </summary>
		public string strGeoline;
		/// <summary>
		/// 实测面数据
		/// </summary>
		public string strGeopoly;
		/// <summary>
		/// 实测注记数据
		/// </summary>
		public string strGeoLabel;

		/// <summary>
		/// 构造函数
		/// </summary>
		public Geo_Actual_Material()
		{
			// The measured line, polygon and label paths all start as empty strings.
			string emptyStr = "";
			strGeoline = emptyStr;
			strGeopoly = emptyStr;
			strGeoLabel = emptyStr;
		}
	};

	/// <summary>
	/// 成图范围
	/// </summary>
	public class Geo_Mapping_Border
	{
		/// <summary>
		/// 成图范围数据
		/// </summary>
		public string strGeoBorder;

		/// <summary>
		/// 构造函数
		/// </summary>
		public Geo_Mapping_Border()
		{
			// The border path starts as an empty string rather than null.
			strGeoBorder = "";
		}
	};
}
