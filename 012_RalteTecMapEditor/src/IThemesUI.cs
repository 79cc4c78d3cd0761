namespace RalteTec.MapEditor
{
    public interface IThemesUI
    {
    }
}
