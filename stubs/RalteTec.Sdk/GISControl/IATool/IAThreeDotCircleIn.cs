// Stand-in for the GIS SDK's iathree dot circle in.
namespace RalteTec.GISControl.IATool
{
    public class IAThreeDotCircleIn : IABasTool
    {
        public IAThreeDotCircleIn(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, bool arg4, RalteTec.GeoMap.Transformation transformation, RalteTec.GISControl.SketchList sketchList, bool arg7)
        {
        }
        public IAThreeDotCircleIn(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, bool arg4, RalteTec.GeoMap.Transformation transformation, RalteTec.GeoMap.GisSketchList sketchList, bool arg7)
        {
        }
    }
}
