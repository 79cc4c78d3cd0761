// Stand-in for the GIS SDK's iacircle.
namespace RalteTec.GISControl.IATool
{
    public class IACircle : IABasTool
    {
        public IACircle(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, bool arg4, RalteTec.GeoMap.Transformation transformation, RalteTec.GISControl.SketchList sketchList, bool arg7)
        {
        }
        public void Cancel()
        {
        }
        public void Dispose()
        {
        }
        public void Pause()
        {
        }
        public void PostRefresh()
        {
        }
        public void Start()
        {
        }
        public IACircle(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, bool arg4, RalteTec.GeoMap.Transformation transformation, RalteTec.GeoMap.GisSketchList sketchList, bool arg7)
        {
        }
    }
}
