/*
 * Wraps an RvsTool built over a raster layer, configured at construction from the shared
 * ReduceRadius and Setp values, and forwards the opposite flag to it.
 */
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    class RvsSetOpposite
    {
        private RvsTool rvstool;

        public RvsSetOpposite(RasterLayer raslayer)
        {
            rvstool = new RvsTool(raslayer);
            rvstool.SetReduceRadius(RvsValueClass.ReduceRadius);
            rvstool.SetSetp(RvsValueClass.Setp);

        }

        public void SetOpposite(bool opt)
        {
            rvstool.SetOpposite(opt);
        }

    }
}
