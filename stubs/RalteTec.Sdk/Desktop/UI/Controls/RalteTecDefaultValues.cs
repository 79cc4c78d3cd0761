// Stand-in for the GIS SDK's ralte tec default values.
namespace RalteTec.Desktop.UI.Controls
{
    public enum RalteTecDefaultValues
    {
        DefaultFieldLayer,
        DefaultFieldLength,
        DefaultFieldArea,
        DefaultFieldPerimeter,
        InvalidNameChars,
        ToArray,
    }
}
