// Stand-in for the GIS SDK's spatial analysis engine (overlay, clipping, topology checks of feature classes).
namespace RalteTec.Analysis.SpatialAnalysis
{
    public class SpatialAnalysis
    {
        public bool ClipArc(RalteTec.GeoDataBase.SFeatureCls sfCls, object arg2, out RalteTec.GeoObjects.Geometry.ObjectIDs pArcIds, out RalteTec.GeoObjects.Geometry.ObjectIDs polyIds)
        {
            pArcIds = default;
            polyIds = default;
            return default;
        }
        public bool OverLay(RalteTec.GeoDataBase.SFeatureCls zdsf, RalteTec.GeoDataBase.SFeatureCls bdsf, RalteTec.GeoDataBase.SFeatureCls resultsf, OverlayOption overlayoption)
        {
            return default;
        }
        public double Tolerance { get; set; }
    }
}
