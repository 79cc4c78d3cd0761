// Stand-in for the GIS SDK's iapolygon.
using RalteTec.GeoMap;

namespace RalteTec.GISControl.IATool
{
    public class IAPolygon : IABasTool
    {
        public IAPolygon(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SketchNode sketchNode, bool arg3, bool arg4, RalteTec.GeoMap.Transformation transformation, RalteTec.GeoMap.GisSketchList gisSketchList, bool arg7)
        {
        }
        public event ToolEventHandler Finish;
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
    }
}
