// Stand-in for the GIS SDK's snaptor.
namespace RalteTec.GISControl
{
    public class Snaptor
    {
        public const int SnaptorNone = 0;
        public const int SnaptorEnd = 1;
        public const int SnaptorHead = 2;
        public const int SnaptorTail = 4;
        public const int SnaptorMiddle = 8;
        public const int SnaptorNear = 16;
        public const int SnaptorVertical = 32;
        public const int SnaptorIntersection = 64;
        public const int SnaptorPartEdge = 128;
        public const int SnaptorScalePnt = 256;

        public Snaptor(RalteTec.GeoMap.Map map, RalteTec.GeoMap.Transformation trans)
        {
        }
        public void AppendSnapType(long arg1)
        {
        }
        public void Dispose()
        {
        }
        public void EndSnaptor()
        {
        }
        public RalteTec.GeoObjects.Geometry.Dot Run(RalteTec.GeoObjects.Geometry.Dot mpDot, object arg2, bool arg3, out System.Collections.Generic.List<RalteTec.GeoMap.SelectSetItem> rlst, out int type)
        {
            rlst = default;
            type = default;
            return default;
        }
        public void SetSnaptorData(RalteTec.GeoMap.GisSketchList sketchList)
        {
        }
        public void StartSnaptor()
        {
        }
        public double SnaptorRadius { get; set; }
    }
}
