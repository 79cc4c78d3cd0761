namespace RalteTec.MapEditor.Plugin
{
    public class SnapOption
    {
    }
}
