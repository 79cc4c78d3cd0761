namespace RalteTec.MapEditor.Plugin
{
    public class Select2
    {
    }
}
