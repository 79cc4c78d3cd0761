// Stand-in for the GIS SDK's iaarc.
namespace RalteTec.GISControl.IATool
{
    public class IAArc : IABasTool
    {
        public IAArc(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, RalteTec.GeoMap.Transformation transformation, RalteTec.GISControl.SketchList sketchList, bool arg6)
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
        public IAArc(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, RalteTec.GeoMap.Transformation transformation, RalteTec.GeoMap.GisSketchList sketchList, bool arg6)
        {
        }
    }
}
