// Stand-in for the GIS SDK's legend board item info: one legend item (name, code, description, kind, class, its
// style and attributes).
namespace RalteTec.GeoMap
{
    public class LegendBoardItemInfo
    {
        private RalteTec.GeoObjects.Info.GeomInfo geomInfo;

        public RalteTec.GeoObjects.Info.GeomInfo GetGeomInfo()
        {
            return geomInfo;
        }
        public void SetGeomInfo(RalteTec.GeoObjects.Info.GeomInfo legendGeomInfo)
        {
            geomInfo = legendGeomInfo;
        }
        public int LegendClassID { get; set; }
        public int LegendCode { get; set; }
        public string LegendDescribe { get; set; }
        public LegendBoardItemType LegendItemType { get; set; }
        public string LegendName { get; set; }
        public RalteTec.GeoObjects.Att.Record LegendRecord { get; set; }
    }
}
