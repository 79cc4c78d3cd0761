namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 多边形选择要素
    /// </summary>
    public class Select1 : SelectPolyline
    {
    }
}
