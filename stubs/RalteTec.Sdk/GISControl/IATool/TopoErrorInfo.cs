// Stand-in for the GIS SDK's topo error info.
namespace RalteTec.GISControl.IATool
{
    public class TopoErrorInfo
    {
        public long Arc1 { get; set; }
        public long Arc2 { get; set; }
        public RalteTec.GeoObjects.Geometry.Dot ErrPos { get; set; }
        public TopErrType ErrType { get; set; }
        public long Node { get; set; }
    }
}
