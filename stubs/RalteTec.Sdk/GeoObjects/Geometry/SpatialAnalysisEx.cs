// Stand-in for the GIS SDK's spatial analysis ex.
namespace RalteTec.GeoObjects.Geometry
{
    public static class SpatialAnalysisEx
    {
        public static int OverlapCheck(RalteTec.GeoDataBase.SFeatureCls sfcls, ObjectIDs overIdList, double arg3, bool arg4)
        {
            return default;
        }
        public static int PolygonAllDeal(GeoPolygon geoPolygon, RalteTec.GeoMap.EditUtility.RegTopoErrorInfo editInfo, out GeoPolygons polyns)
        {
            polyns = default;
            return default;
        }
    }
}
