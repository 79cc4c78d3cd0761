// Stand-in for the GIS SDK's sref prj type.
namespace RalteTec.GeoObjects.SpatialRef
{
    public enum SRefPrjType
    {
        SRT_UTM,
        SP_PrjZone,
        SRPT_DEGREE,
        PgrMercator,
    }
}
