namespace RalteTec.Geologic.Model.ObjCls 
{
	/// <summary>
	/// 纹理化参数
	/// </summary>
	public class Geo_TextureParam
	{
		/// <summary>
		/// 纹理长宽大小
		/// </summary>
		public long nTexSize;
	}

	
	/// <summary>
	/// 成图深度相关
	/// </summary>
	public class Geo_MappingDepth
	{
		/// <summary>
		/// 成图深度是否相对工程深度========1：是相对深度，0：成图深度
		/// </summary>
		public int bIsRelativeDepth;
		/// <summary>
		/// 成图深度
		/// </summary>
		public double dMappingDepth;
	}
}
