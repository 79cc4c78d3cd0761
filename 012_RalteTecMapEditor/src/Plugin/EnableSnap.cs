namespace RalteTec.MapEditor.Plugin
{
    public class EnableSnap
    {
    }
}
