// Stand-in for the GIS SDK's spatial analysis engine (overlay, clipping, topology checks of feature classes).
namespace RalteTec.Analysis.SpatialAnalysis
{
    public class SpatialAnalysis
    {
        private ClipLineMode clipLineMode;
        private ClipRefMode clipRefMode;

        /// <summary>Cuts the lines of the class where they cross each other (within Tolerance): each cut line is replaced by its
        /// pieces. pArcIds gets the ids of the pieces, polyIds the ids of the lines replaced; false without a class.</summary>
        public bool ClipArc(RalteTec.GeoDataBase.SFeatureCls sfCls, object arg2, out RalteTec.GeoObjects.Geometry.ObjectIDs pArcIds, out RalteTec.GeoObjects.Geometry.ObjectIDs polyIds)
        {
            pArcIds = new RalteTec.GeoObjects.Geometry.ObjectIDs();
            polyIds = new RalteTec.GeoObjects.Geometry.ObjectIDs();
            if (sfCls == null || !sfCls.HasOpen())
                return false;
            return RalteTec.GeoObjects.Geometry.LineNet.Split(sfCls, Tolerance, pArcIds, polyIds);
        }

        public bool ClipArcEx(RalteTec.GeoDataBase.SFeatureCls sfCls, object arg2, out RalteTec.GeoObjects.Geometry.ObjectIDs pArcIds, out RalteTec.GeoObjects.Geometry.ObjectIDs polyIds)
        {
            return ClipArc(sfCls, arg2, out pArcIds, out polyIds);
        }

        public void SetClipArcMode(ClipLineMode mode)
        {
            clipLineMode = mode;
        }

        public void SetClipType(ClipRefMode mode)
        {
            clipRefMode = mode;
        }

        public void Dispose()
        {
        }
        public bool OverLay(RalteTec.GeoDataBase.SFeatureCls zdsf, RalteTec.GeoDataBase.SFeatureCls bdsf, RalteTec.GeoDataBase.SFeatureCls resultsf, OverlayOption overlayoption)
        {
            return default;
        }
        public double Tolerance { get; set; }
    }
}
