// Stand-in for the GIS SDK's paper orientation.
namespace RalteTec.GeoObjects.Geometry
{
    public enum PaperOrientation
    {
        Landscape,
        Vertical,
    }
}
