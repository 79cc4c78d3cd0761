// Stand-in for the GIS SDK's iavertical line.
namespace RalteTec.GISControl.IATool
{
    public class IAVerticalLine : IABasTool
    {
        public IAVerticalLine(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, RalteTec.GeoMap.Transformation transformation, RalteTec.GISControl.SketchList sketchList, bool arg6)
        {
        }
        public IAVerticalLine(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, RalteTec.GeoMap.Transformation transformation, RalteTec.GeoMap.GisSketchList sketchList, bool arg6)
        {
        }
    }
}
