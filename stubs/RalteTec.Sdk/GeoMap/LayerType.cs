// Stand-in for the GIS SDK's layer kinds used by map styles.
namespace RalteTec.GeoMap
{
    public enum LayerType
    {
        XLayer = 0,
        SimpleLayer = 1, VectorLayer = SimpleLayer,
        LabelLayer = 2,
        RasterLayer = 3,
        GroupLayer = 4
    }
}
