// Stand-in for the GIS SDK's iavertic intsect rect.
namespace RalteTec.GISControl.IATool
{
    public class IAVerticIntsectRect : IABasTool
    {
        public IAVerticIntsectRect(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, RalteTec.GeoMap.Transformation transformation, RalteTec.GISControl.SketchList sketchList, bool arg6)
        {
        }
        public IAVerticIntsectRect(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, RalteTec.GeoMap.Transformation transformation, RalteTec.GeoMap.GisSketchList sketchList, bool arg6)
        {
        }
    }
}
