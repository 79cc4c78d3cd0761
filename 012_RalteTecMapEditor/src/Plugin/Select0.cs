namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 鼠标拖框选择要素（菜单中的第一种选择方式）
    /// </summary>
    public class Select0 : SelectMouse
    {
    }
}
