// Stand-in for the GIS SDK's iaparallelogram.
namespace RalteTec.GISControl.IATool
{
    public class IAParallelogram : IABasTool
    {
        public IAParallelogram(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, bool arg4, RalteTec.GeoMap.Transformation transformation, RalteTec.GISControl.SketchList sketchList, bool arg7)
        {
        }
        public IAParallelogram(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, bool arg4, RalteTec.GeoMap.Transformation transformation, RalteTec.GeoMap.GisSketchList sketchList, bool arg7)
        {
        }
    }
}
