namespace RalteTec.MapEditor
{
    /// <summary>
    /// 编辑工具的状态改变（选择集变化等），sender为工具，e为新的状态数据
    /// </summary>
    public delegate void ToolStateChangedHandler(object sender, object e);
}
