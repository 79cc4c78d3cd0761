// Stand-in for the GIS SDK's iarect.
namespace RalteTec.GISControl.IATool
{
    public class IARect : IABasTool
    {
        public IARect(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, bool arg4, RalteTec.GeoMap.Transformation transformation, RalteTec.GISControl.SketchList sketchList, bool arg7)
        {
        }
        public event RalteTec.GeoMap.ToolEventHandler Finish;
        public void Cancel()
        {
        }
        public void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        public void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        public void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        public void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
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
        public IARect(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, bool arg4, RalteTec.GeoMap.Transformation transformation, RalteTec.GeoMap.GisSketchList sketchList, bool arg7)
        {
        }
    }
}
