namespace RalteTec.MapEditor.Plugin
{
    public class CommandAttributeSummary
    {
    }
}
