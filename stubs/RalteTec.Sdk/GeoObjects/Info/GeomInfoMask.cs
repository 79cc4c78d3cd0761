// Stand-in for the GIS SDK's geom info mask.
namespace RalteTec.GeoObjects.Info
{
    public enum GeomInfoMask
    {
        GI_LHead,
        GI_LCorner,
        GI_GeoID,
        GI_Width,
        GI_Height,
    }
}
