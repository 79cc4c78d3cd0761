namespace RalteTec.MapEditor
{
    public interface IThemes3DUI
    {
    }
}
