namespace RalteTec.GDBManager
{
    /// <summary>
    /// 缩略图图像集中的图像序号
    /// </summary>
    internal enum ImageCollectionIndex
    {
        /// <summary>正在加载（Png_Loading_128）</summary>
        Loading = 13
    }
}
