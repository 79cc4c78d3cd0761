// Stand-in for the GIS SDK's reg topo error info.
namespace RalteTec.GeoMap.EditUtility
{
    public class RegTopoErrorInfo
    {
        public RalteTec.GeoObjects.Geometry.Dot ErrPos { get; set; }
        public RalteTec.GeoObjects.Geometry.RegTopErrType ErrType { get; set; }
        public long RegId1 { get; set; }
        public long RegId2 { get; set; }
    }
}
