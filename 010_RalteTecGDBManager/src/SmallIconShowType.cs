namespace RalteTec.GDBManager
{
    /// <summary>
    /// 预览视图的显示方式（缩放控件的值）
    /// </summary>
    internal enum SmallIconShowType
    {
        /// <summary>详细列表</summary>
        TLView = 0
    }
}
