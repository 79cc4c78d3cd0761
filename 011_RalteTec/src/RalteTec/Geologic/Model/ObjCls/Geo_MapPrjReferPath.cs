namespace RalteTec.Geologic.Model.ObjCls 
{
	/// <summary>
	/// 工程参考路径
	/// </summary>
	public class Geo_MapPrjReferPath
	{
		/// <summary>
		/// 填充符号库文件
		/// </summary>
		public string szGCHSFilePath;
		/// <summary>
		/// 构造函数
		/// </summary>
		public Geo_MapPrjReferPath()
		{
			// Starts empty rather than null so the path can be tested or combined before it is
			// set.
			szGCHSFilePath = "";
		}
	};
}
