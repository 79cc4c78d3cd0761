using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 多边形快速制图工具：左键逐点画多边形，右键结束，按多边形的外接矩形快速制图
    /// </summary>
    public class PolygonQuickMapTool : RalteTec.GISControl.GISBasTool
    {
        private readonly List<Dot> dots = new List<Dot>();

        public PolygonQuickMapTool(RalteTec.GISControl.MapControl mapControl)
            : base(mapControl)
        {
        }

        public RalteTec.PluginEngine.IApplication Application { get; set; }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                dots.Add(Ctrl.Transformation.WpToLp(e.X, e.Y));
                return 0;
            }
            if (e.Button != MouseButtons.Right || dots.Count < 3)
                return 0;
            Rect rect = new Rect(double.MaxValue, double.MaxValue, double.MinValue, double.MinValue);
            foreach (Dot d in dots)
            {
                rect.XMin = System.Math.Min(rect.XMin, d.X);
                rect.YMin = System.Math.Min(rect.YMin, d.Y);
                rect.XMax = System.Math.Max(rect.XMax, d.X);
                rect.YMax = System.Math.Max(rect.YMax, d.Y);
            }
            dots.Clear();
            QuickMap qMap = new QuickMap(Ctrl.ActiveMap, rect);
            qMap.Application = Application;
            if (QuickMap.IsDataOk(qMap.InitUI()))
                qMap.ShowDialog();
            return 0;
        }
    }
}
