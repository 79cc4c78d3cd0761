// Stand-in for the GIS SDK's font lib type.
namespace RalteTec.GeoObjects.Info
{
    public enum FontLibType
    {
        TTF,
        Vector,
    }
}
