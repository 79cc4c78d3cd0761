namespace RalteTec.Geologic.Model.ArealModel
{
    /// <summary>
    /// HDF文件和属性数据库相对路径信息
    /// </summary>
    public class GeoDataInfo
    {
        /// <summary>
        /// 等值线数据
        /// </summary>
        public GeoPathAtt isoline;

        /// <summary>
        /// 高程点数据
        /// </summary>
        public GeoPathAtt elevationDot;
        /// <summary>
        /// 勘探点数据
        /// </summary>
		public GeoPath strGPoint;

		/// <summary>
		/// 揭示线数据
		/// </summary>
		public GeoPath strRouting;
        /// <summary>
        /// 外推线
        /// </summary>
        public GeoPath strBoundary;
        /// <summary>
        /// 产状点
        /// </summary>
		public GeoPath strAttitude;
        /// <summary>
        /// 实测线数据
        /// </summary>
		public GeoPath strGeoline;
        /// <summary>
        /// 实测面数据
        /// </summary>
		public GeoPath strGeopoly;
        /// <summary>
        /// 实测注记数据
        /// </summary>
		public GeoPath strGeoLabel;
        /// <summary>
        /// 成图范围数据
        /// </summary>
		public GeoPath strGeoBorder;
        /// <summary>
		/// 创建一个新的<see cref="GeoDataInfo"/>类.
        /// </summary>
		public GeoDataInfo()
		{
			// Every path object is created here, so each field can be read or assigned without a
			// null check.
			isoline = new GeoPathAtt();
			elevationDot = new GeoPathAtt();
			strGPoint = new GeoPath();
			strRouting = new GeoPath();
			strBoundary = new GeoPath();
			strAttitude = new GeoPath();
			strGeoline = new GeoPath();
			strGeopoly = new GeoPath();
			strGeoLabel = new GeoPath();
			strGeoBorder = new GeoPath();
		}
	}

}
