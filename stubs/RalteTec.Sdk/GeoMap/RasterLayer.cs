// Stand-in for the GIS SDK's raster layer.
namespace RalteTec.GeoMap
{
    public class RasterLayer : MapLayer
    {
        /// <summary>The display stretch of the grid: inverted between the low and high cut-offs (fractions), or plain.</summary>
        public bool Inverted { get; private set; }
        public double LowCut { get; private set; }
        public double HighCut { get; private set; } = 1;

        public void InvertView(double arg1, double arg2, double arg3, float arg4)
        {
            Inverted = true;
            LowCut = arg3;
            HighCut = arg4;
        }
        public void NoneView()
        {
            Inverted = false;
            LowCut = 0;
            HighCut = 1;
        }
    }
}
