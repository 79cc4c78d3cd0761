// Stand-in for the GIS SDK's ialine.
namespace RalteTec.GISControl.IATool
{
    public class IALine : IABasTool
    {
        public IALine(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, RalteTec.GeoMap.Transformation transformation, RalteTec.GISControl.SketchList sketchList, bool arg6)
        {
        }
        public event GeoMap.ToolEventHandler Finish;
        public void Cancel()
        {
        }
        public int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            return default;
        }
        public int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            return default;
        }
        public int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return default;
        }
        public int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return default;
        }
        public int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return default;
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
        public IALine(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode skNode, bool arg3, RalteTec.GeoMap.Transformation transformation, RalteTec.GeoMap.GisSketchList sketchList, bool arg6)
        {
        }
    }
}
