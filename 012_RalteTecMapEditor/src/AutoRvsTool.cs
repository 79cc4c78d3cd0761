/*
 * Wraps a raster tracer for batch use. The constructor configures one tracer from the shared
 * RvsValueClass settings. Each AutoRvs call casts the given layer to a vector layer and hands it,
 * with the geometry info and minimum line length, to that same tracer.
 */
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap.EditUtility;

namespace RalteTec.MapEditor
{
    class AutoRvsTool
    {
        private RvsTool rvstool;
        /// <summary>
        /// The three tracer settings are applied once here, before any trace runs.
        /// </summary>
        public AutoRvsTool(RasterLayer raslayer)
        {
            rvstool = new RvsTool(raslayer);
            rvstool.SetReduceRadius(RvsValueClass.ReduceRadius);
            rvstool.SetSetp(RvsValueClass.Setp);
            rvstool.SetOpposite(RvsValueClass.SetOpposite);                                  
        }

        public void AutoRvs(MapLayer ml, GeomInfo geomInfo, double dMinLinLength)
        {
            VectorLayer VectorLayer = ml as VectorLayer;            
            // The passed layer ml goes to the tracer, which writes the traced lines into it.
            rvstool.AutoRvs(ref VectorLayer, geomInfo, dMinLinLength);                      
        }
    }
}
