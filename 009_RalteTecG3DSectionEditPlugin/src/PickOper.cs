namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// 三维剖面拾取的用途
    /// </summary>
    public enum PickOper
    {
        /// <summary>无操作</summary>
        NoOper,
        /// <summary>二三维联动编辑</summary>
        LinkEdit
    }
}
