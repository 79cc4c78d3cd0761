namespace RalteTec.MapEditor.Plugin
{
    public class CommandAttributeCombine
    {
    }
}
