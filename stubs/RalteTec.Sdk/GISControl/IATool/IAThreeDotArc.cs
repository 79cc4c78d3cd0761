// Stand-in for the GIS SDK's iathree dot arc.
namespace RalteTec.GISControl.IATool
{
    public class IAThreeDotArc : IABasTool
    {
        public IAThreeDotArc(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, RalteTec.GeoMap.Transformation transformation, RalteTec.GISControl.SketchList sketchList, bool arg6)
        {
        }
        public IAThreeDotArc(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, RalteTec.GeoMap.Transformation transformation, RalteTec.GeoMap.GisSketchList sketchList, bool arg6)
        {
        }
    }
}
