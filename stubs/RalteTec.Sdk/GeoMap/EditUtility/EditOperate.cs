// Stand-in for the GIS SDK's edit operate.
namespace RalteTec.GeoMap.EditUtility
{
    public static class EditOperate
    {
        public static void CalcSFeatureAreaAndLength(RalteTec.GeoDataBase.SFeatureCls cls, long oid, int arg3, int arg4, out double length, out double area)
        {
            length = default;
            area = default;
        }
        public static void MakeRegByLine(RalteTec.GeoMap.MapLayer pLayer, RalteTec.GeoObjects.Geometry.GeoVarLine sl, object cleanRadius, out RalteTec.GeoObjects.Geometry.GeoPolygons polyList)
        {
            polyList = default;
        }
        public static int NearTo(RalteTec.GeoMap.SketchNode secF, object arg2, bool m_AddPonitOnMatherLine, int arg4, RalteTec.GeoMap.EditUtility.CrossStruct param)
        {
            return default;
        }
    }
}
