// Stand-in for the GIS SDK's resource3dtype.
namespace RalteTec.Desktop.UI.Controls
{
    public enum Resource3DType
    {
        Texture,
    }
}
