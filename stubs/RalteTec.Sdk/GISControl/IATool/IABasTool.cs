// Stand-in for the GIS SDK's iabas tool.
using RalteTec.GeoMap;

namespace RalteTec.GISControl.IATool
{
    public class IABasTool
    {
        public event ToolEventHandler Finish;
        public void Cancel()
        {
        }
        public void Dispose()
        {
        }
        public int OnContextMenu(int x, int y)
        {
            return default;
        }
        public int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs keyEventArgs)
        {
            return default;
        }
        public int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            return default;
        }
        public int OnMouseDown(MapControl sender, System.Windows.Forms.MouseEventArgs argsTemp)
        {
            return default;
        }
        public int OnMouseMove(MapControl sender, System.Windows.Forms.MouseEventArgs e)
        {
            return default;
        }
        public int OnMouseUp(MapControl sender, System.Windows.Forms.MouseEventArgs e)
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
        public int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs argsTemp)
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
        public RalteTec.GeoObjects.Geometry.IGeometry GetDispersed()
        {
            return default;
        }
    }
}
