namespace RalteTec.MapEditor.Plugin
{
    public class SnapCoord
    {
    }
}
