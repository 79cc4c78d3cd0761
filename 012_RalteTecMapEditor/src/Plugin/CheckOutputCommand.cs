namespace RalteTec.MapEditor.Plugin
{
    public class CheckOutputCommand
    {
    }
}
