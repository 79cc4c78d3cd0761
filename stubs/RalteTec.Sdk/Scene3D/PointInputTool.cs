// Stand-in for the GIS SDK's point-input tools (measuring, sections, drawn lines): a left click adds the scene point under the
// mouse, a right click or double click ends the input; the points are drawn as a line while they are taken.
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.Scene3D
{
    public abstract class PointInputTool : BasTool
    {
        private Graphics3D graphics;

        internal PointInputTool(SceneControl control)
        {
            Control = control;
        }

        internal SceneControl Control { get; private set; }
        internal List<Dot3D> Points { get; } = new List<Dot3D>();

        public override void Start()
        {
            base.Start();
            Points.Clear();
        }

        public override void Stop()
        {
            base.Stop();
            if (graphics != null)
            {
                graphics.RemoveAll();
                Control.DeleteGraphics(graphics);
                graphics = null;
            }
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (!IsStarted)
                return 0;
            if (e.Button == MouseButtons.Left)
            {
                Points.Add(Control.WpToLp(e.X, e.Y));
                DrawInput();
            }
            else if (e.Button == MouseButtons.Right && Points.Count > 0)
                EndInput();
            return 1;
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            if (IsStarted && Points.Count > 0)
                EndInput();
            return 1;
        }

        private void EndInput()
        {
            List<Dot3D> points = new List<Dot3D>(Points);
            Points.Clear();
            Finished(points);
        }

        // What the tool does with the points taken.
        internal abstract void Finished(List<Dot3D> points);

        internal void DrawInput()
        {
            if (graphics == null)
                graphics = Control.CreateGraphics();
            graphics.RemoveAll();
            GeoVarLine line = new GeoVarLine();
            foreach (Dot3D d in Points)
                line.Append(d);
            graphics.Append(line, new LinInfo());
        }
    }
}
