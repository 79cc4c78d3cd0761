namespace RalteTec.Geologic.Model.ObjCls 
{
	/// <summary>
	/// HDF文件和属性数据库相对路径 
	/// </summary>
	public class Geo_PathAtt
	{
		/// <summary>
		/// 相对URL
		/// </summary>
		public string strUrl;
		/// <summary>
		/// 高程信息字段顺序号
		/// </summary>
		public short nFieldIndex;
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public Geo_PathAtt()
		{
			// The URL starts empty rather than null; nFieldIndex keeps its default of 0.
			strUrl = "";
		}
	};
}
