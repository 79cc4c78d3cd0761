namespace RalteTec.MapEditor.Plugin
{
    public class Select1
    {
    }
}
