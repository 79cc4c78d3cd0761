namespace RalteTec.MapEditor
{
    public class RvsTool
    {
        public RvsTool(RalteTec.GeoMap.RasterLayer rasterlayer)
        {
        }
        public void AutoRvs(out RalteTec.GeoMap.VectorLayer vectorLayer, RalteTec.GeoObjects.Info.GeomInfo geomInfo, double dMinLinLength)
        {
            vectorLayer = default;
        }
        public void Close()
        {
        }
        public void GetConnerDots(double x, double y, out RalteTec.GeoMap.SketchNode inputNode)
        {
            inputNode = default;
        }
        public void GetMidEdgeDots(double x, double y, out RalteTec.GeoMap.SketchNode inputNode)
        {
            inputNode = default;
        }
        public void GetOutEdgeDots(double x, double y, out RalteTec.GeoMap.SketchNode inputNode)
        {
            inputNode = default;
        }
        public void GetRvsDots(double x, double y, out RalteTec.GeoMap.SketchNode inputNode)
        {
            inputNode = default;
        }
        public void SetOpposite(bool setOpposite)
        {
        }
        public void SetReduceRadius(double reduceRadius)
        {
        }
        public void SetSetp(double setp)
        {
        }
    }
}
