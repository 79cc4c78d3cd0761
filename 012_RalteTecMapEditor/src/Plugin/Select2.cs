namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 圆形选择要素
    /// </summary>
    public class Select2 : SelectRound
    {
    }
}
