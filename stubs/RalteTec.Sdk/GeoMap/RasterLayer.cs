// Stand-in for the GIS SDK's raster layer.
namespace RalteTec.GeoMap
{
    public class RasterLayer : MapLayer
    {
        public RalteTec.GeoDataBase.IBasCls GetData()
        {
            return default;
        }
        public void InvertView(double arg1, double arg2, double arg3, float arg4)
        {
        }
        public void NoneView()
        {
        }
    }
}
