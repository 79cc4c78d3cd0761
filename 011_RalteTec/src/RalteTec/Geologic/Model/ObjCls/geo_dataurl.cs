namespace RalteTec.Geologic.Model.ObjCls 
{
	/// <summary>
	/// HDF文件和属性数据库相对路径信息
	/// </summary>
	public class Geo_DataURL
	{
		/// <summary>
		/// DEM信息
		/// </summary>
		public Geo_Dem geoDem;
		/// <summary>
		/// 平面/线构造-外推线
		/// </summary>
		public Geo_Outside_Line geoOutsideLine;
		/// <summary>
		/// 平面/线构造-实测
		/// </summary>
		public Geo_Actual_Material geoActualMaterial;
		/// <summary>
		/// 成图范围
		/// </summary>
		public Geo_Mapping_Border geoMappingBorder;
		/// <summary>
		/// 构造函数
		/// </summary>
		public Geo_DataURL()
		{
			// Every nested group is created here, so the whole path tree exists after construction
			// and each leaf string starts empty.
			geoDem = new Geo_Dem();
			geoOutsideLine = new Geo_Outside_Line();
			geoActualMaterial = new Geo_Actual_Material();
			geoMappingBorder = new Geo_Mapping_Border();
		}
	};
}
