// Stand-in for the GIS SDK's iasmooth line.
namespace RalteTec.GISControl.IATool
{
    public class IASmoothLine : IABasTool
    {
        public IASmoothLine(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, object reduceRate, RalteTec.GeoMap.Transformation transformation, RalteTec.GISControl.SketchList sketchList, bool arg7)
        {
        }
        public IASmoothLine(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, object reduceRate, RalteTec.GeoMap.Transformation transformation, RalteTec.GeoMap.GisSketchList sketchList, bool arg7)
        {
        }
    }
}
