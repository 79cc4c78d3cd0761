// Stand-in for the GIS SDK's legend board item info.
namespace RalteTec.GeoMap
{
    public class LegendBoardItemInfo
    {
        public RalteTec.GeoObjects.Info.GeomInfo GetGeomInfo()
        {
            return default;
        }
        public void SetGeomInfo(RalteTec.GeoObjects.Info.GeomInfo legendGeomInfo)
        {
        }
        public int LegendClassID { get; set; }
        public int LegendCode { get; set; }
        public string LegendDescribe { get; set; }
        public LegendBoardItemType LegendItemType { get; set; }
        public string LegendName { get; set; }
        public RalteTec.GeoObjects.Att.Record LegendRecord { get; set; }
    }
}
