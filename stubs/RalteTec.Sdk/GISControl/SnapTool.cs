// Stand-in for the GIS SDK's snap tool.
namespace RalteTec.GISControl
{
    public class SnapTool
    {
        public SnapTool(MapControl m_control, SketchList sketchList)
        {
        }
        public SnapTool(MapControl mapControl)
        {
        }
        public event SnapEventHandler Snapted;
        public void Dispose()
        {
        }
        public void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        public void OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        public RalteTec.GeoObjects.Geometry.Dot OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return default;
        }
        public RalteTec.GeoObjects.Geometry.Dot OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e, out System.Collections.Generic.List<RalteTec.GeoMap.SelectSetItem> ses)
        {
            ses = default;
            return default;
        }
        public void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        public void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        public void PostRefresh()
        {
        }
        public void ResetState()
        {
        }
        public void TurnRefresh()
        {
        }
        public SnapTool(MapControl m_control, RalteTec.GeoMap.GisSketchList sketchList)
        {
        }
    }
}
