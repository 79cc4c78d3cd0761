namespace RalteTec.MapEditor.Plugin
{
    public class CommandAttributeConnect
    {
    }
}
