// Stand-in for the GIS SDK's join edge info.
namespace RalteTec.GeoMap.EditUtility
{
    public class JoinEdgeInfo
    {
        public object Description { get; set; }
        public RalteTec.GeoDataBase.SFeatureCls LeftLin { get; set; }
        public long LeftOID { get; set; }
        public RalteTec.GeoObjects.Geometry.Dot NearDot { get; set; }
        public RalteTec.GeoDataBase.SFeatureCls RightLin { get; set; }
        public long RightOID { get; set; }
    }
}
