namespace RalteTec.MapEditor.Plugin
{
    public class SnapEnd
    {
    }
}
