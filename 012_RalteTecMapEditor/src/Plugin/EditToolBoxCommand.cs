namespace RalteTec.MapEditor.Plugin
{
    public class EditToolBoxCommand
    {
    }
}
