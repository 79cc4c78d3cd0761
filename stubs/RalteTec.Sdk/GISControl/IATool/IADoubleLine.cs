// Stand-in for the GIS SDK's iadouble line.
namespace RalteTec.GISControl.IATool
{
    public class IADoubleLine : IABasTool
    {
        public IADoubleLine(RalteTec.GISControl.MapControl mapCtrl, RalteTec.GeoMap.SketchNode skNode, RalteTec.GeoMap.SketchNode skNode1, RalteTec.GeoMap.SketchNode skNode2, double midDistance, bool bMidLine, bool arg7, RalteTec.GeoMap.Transformation trans, RalteTec.GISControl.SketchList sketchList, bool arg10)
        {
        }
        public IADoubleLine(RalteTec.GISControl.MapControl mapCtrl, RalteTec.GeoMap.SketchNode skNode, RalteTec.GeoMap.SketchNode skNode1, RalteTec.GeoMap.SketchNode skNode2, double midDistance, bool bMidLine, bool arg7, RalteTec.GeoMap.Transformation trans, RalteTec.GeoMap.GisSketchList sketchList, bool arg10)
        {
        }
    }
}
