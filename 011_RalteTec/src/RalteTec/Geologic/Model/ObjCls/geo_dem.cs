namespace RalteTec.Geologic.Model.ObjCls 
{
	/// <summary>
	/// DEM数据URL
	/// </summary>
	public class Geo_Dem
	{
		/// <summary>
		/// 等值线地址
		/// </summary>
		public Geo_PathAtt isoline;
		/// <summary>
		/// 高程点地址
		/// </summary>
		public Geo_PathAtt elevationDot;
		/// <summary>
		/// 构造函数
		/// </summary>
		public Geo_Dem()
		{
			// Both paths are created up front so callers can set isoline.strUrl or
			// elevationDot.strUrl without a null check.
			isoline = new Geo_PathAtt();
			elevationDot = new Geo_PathAtt();
		}
	}
}
