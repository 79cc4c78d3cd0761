using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 矩形快速制图工具：拉出一个矩形，按它快速制图
    /// </summary>
    public class RectQuickMapTool : RalteTec.GISControl.GISBasTool
    {
        private Dot start;

        public RectQuickMapTool(RalteTec.GISControl.MapControl mapControl)
            : base(mapControl)
        {
        }

        public RalteTec.PluginEngine.IApplication Application { get; set; }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                start = Ctrl.Transformation.WpToLp(e.X, e.Y);
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || start == null)
                return 0;
            Dot end = Ctrl.Transformation.WpToLp(e.X, e.Y);
            Rect rect = new Rect(System.Math.Min(start.X, end.X), System.Math.Min(start.Y, end.Y),
                System.Math.Max(start.X, end.X), System.Math.Max(start.Y, end.Y));
            start = null;
            QuickMap qMap = new QuickMap(Ctrl.ActiveMap, rect);
            qMap.Application = Application;
            if (QuickMap.IsDataOk(qMap.InitUI()))
                qMap.ShowDialog();
            return 0;
        }
    }
}
