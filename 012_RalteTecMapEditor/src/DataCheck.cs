namespace RalteTec.MapEditor
{
    public class DataCheck
    {
        public void CheckCrossLine(RalteTec.GeoDataBase.SFeatureCls origCls, object arg2, out RalteTec.GeoObjects.Geometry.ObjectIDs outIDs)
        {
            outIDs = default;
        }
        public void CheckDangleDotLine(RalteTec.GeoDataBase.SFeatureCls origCls, object arg2, out RalteTec.GeoObjects.Geometry.ObjectIDs outIDs)
        {
            outIDs = default;
        }
        public void CheckIsLineTouchLine(RalteTec.GeoDataBase.SFeatureCls origCls, object arg2, ref RalteTec.GeoObjects.Geometry.ObjectIDs outIDs)
        {
        }
        public void CheckLineLineRelation(RalteTec.GeoDataBase.SFeatureCls origCls, RalteTec.GeoDataBase.SFeatureCls dstCls, out RalteTec.GeoObjects.Geometry.ObjectIDs outIDs, int arg4)
        {
            outIDs = default;
        }
        public void CheckLinePntRelation(RalteTec.GeoDataBase.SFeatureCls origCls, RalteTec.GeoDataBase.SFeatureCls dstCls, out RalteTec.GeoObjects.Geometry.ObjectIDs outIDs, int arg4)
        {
            outIDs = default;
        }
        public void CheckLineRegRelation(RalteTec.GeoDataBase.SFeatureCls origCls, RalteTec.GeoDataBase.SFeatureCls dstCls, out RalteTec.GeoObjects.Geometry.ObjectIDs outIDs, int arg4)
        {
            outIDs = default;
        }
        public void CheckMultLine(RalteTec.GeoDataBase.SFeatureCls origCls, object arg2, out RalteTec.GeoObjects.Geometry.ObjectIDs outIDs)
        {
            outIDs = default;
        }
        public void CheckOverlapReg(RalteTec.GeoDataBase.SFeatureCls origCls, object arg2, out RalteTec.GeoObjects.Geometry.ObjectIDs outIDs)
        {
            outIDs = default;
        }
        public void CheckPartOverlapLine(RalteTec.GeoDataBase.SFeatureCls origCls, object arg2, out RalteTec.GeoObjects.Geometry.ObjectIDs outIDs)
        {
            outIDs = default;
        }
        public void CheckPntLineRelation(RalteTec.GeoDataBase.SFeatureCls origCls, RalteTec.GeoDataBase.SFeatureCls dstCls, out RalteTec.GeoObjects.Geometry.ObjectIDs outIDs, int arg4)
        {
            outIDs = default;
        }
        public void CheckPntRegRelation(RalteTec.GeoDataBase.SFeatureCls origCls, RalteTec.GeoDataBase.SFeatureCls dstCls, out RalteTec.GeoObjects.Geometry.ObjectIDs outIDs, int arg4)
        {
            outIDs = default;
        }
        public void CheckRegGap(RalteTec.GeoDataBase.SFeatureCls origCls, out RalteTec.GeoObjects.Geometry.GeoPolygons polygons)
        {
            polygons = default;
        }
        public void CheckRegLineRelation(RalteTec.GeoDataBase.SFeatureCls origCls, RalteTec.GeoDataBase.SFeatureCls dstCls, out RalteTec.GeoObjects.Geometry.ObjectIDs outIDs, int arg4)
        {
            outIDs = default;
        }
        public void CheckRegPntRelation(RalteTec.GeoDataBase.SFeatureCls origCls, RalteTec.GeoDataBase.SFeatureCls dstCls, out RalteTec.GeoObjects.Geometry.ObjectIDs outIDs, int arg4)
        {
            outIDs = default;
        }
        public void CheckRegRegRelation(RalteTec.GeoDataBase.SFeatureCls origCls, RalteTec.GeoDataBase.SFeatureCls dstCls, out RalteTec.GeoObjects.Geometry.ObjectIDs outIDs, int arg4)
        {
            outIDs = default;
        }
        public void CheckSelfCrossLine(RalteTec.GeoDataBase.SFeatureCls origCls, object arg2, out RalteTec.GeoObjects.Geometry.ObjectIDs outIDs)
        {
            outIDs = default;
        }
        public void CheckSelfOverlapLine(RalteTec.GeoDataBase.SFeatureCls origCls, object arg2, out RalteTec.GeoObjects.Geometry.ObjectIDs outIDs)
        {
            outIDs = default;
        }
        public void EnableShowProgress(bool arg1)
        {
        }
        public void SetTolerance(double tolerance)
        {
        }
    }
}
