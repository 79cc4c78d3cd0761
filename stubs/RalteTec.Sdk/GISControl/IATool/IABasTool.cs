// Stand-in for the GIS SDK's interactive drawing tool: turns a sketch tool's clicks into the points of a sketch node
// (a polyline, or a shape fixed by its clicks; a box also by a drag) and reports the drawing through Finish.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl.IATool
{
    public class IABasTool : IDisposable
    {
        private readonly List<Dot> clicks = new List<Dot>();
        private bool started;
        private bool paused;
        private System.Drawing.Point pressed;

        public IABasTool()
        {
        }

        protected IABasTool(MapControl control, SketchNode node, Transformation transformation, GisSketchList sketchList)
        {
            Control = control;
            Node = node;
            Trans = transformation;
            List = sketchList;
        }

        /// <summary>The drawing is complete (Geom holds it).</summary>
        public event ToolEventHandler Finish;

        protected MapControl Control { get; private set; }
        protected SketchNode Node { get; private set; }
        protected Transformation Trans { get; private set; }
        protected GisSketchList List { get; private set; }

        /// <summary>The clicks that make the shape (0: any number, ended by a right click, a double click or Enter).</summary>
        protected virtual int RequiredClicks
        {
            get { return 0; }
        }

        /// <summary>A box from its first corner: shown as a rubber band while the mouse moves, ended by a release away from the press.</summary>
        protected virtual bool Drags
        {
            get { return false; }
        }

        /// <summary>The fewest clicks a free drawing needs.</summary>
        protected virtual int MinClicks
        {
            get { return 2; }
        }

        /// <summary>The parts the clicks give (a polyline by default).</summary>
        protected virtual List<Dots3D> Build(List<Dot> points)
        {
            Dots3D dots = new Dots3D();
            foreach (Dot p in points)
                dots.Append(p.X, p.Y, 0);
            return new List<Dots3D> { dots };
        }

        /// <summary>The geometry of the drawing (a line).</summary>
        protected virtual IGeometry ToGeometry(List<Dots3D> parts)
        {
            return parts.Count > 0 ? new GeoVarLine(parts[0]) : null;
        }

        public void Start()
        {
            started = true;
            paused = false;
            clicks.Clear();
        }

        public void Pause()
        {
            paused = true;
            ShowRubber(System.Drawing.Rectangle.Empty);
        }

        public void Cancel()
        {
            clicks.Clear();
            ShowRubber(System.Drawing.Rectangle.Empty);
            if (Node != null)
                Node.ClearDots();
        }

        public void PostRefresh()
        {
        }

        public void Dispose()
        {
            clicks.Clear();
        }

        /// <summary>The drawing so far, as a geometry; once ended (a shape by its last click), the one its node keeps.</summary>
        public IGeometry GetDispersed()
        {
            TakeNodePoints();
            List<Dots3D> parts;
            NodeType type;
            if (clicks.Count == 0)
                return Node != null && Node.GetDots(out parts, out type) && parts.Count > 0 && parts[0].Count > 0 ? ToGeometry(parts) : null;
            return ToGeometry(Build(new List<Dot>(clicks)));
        }

        public int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (paused)
                return 0;
            if (!started)
                Start();
            TakeNodePoints();
            // A right press ends the drawing (a tool that got the context menu first has ended it already).
            if (e.Button == MouseButtons.Right)
                return EndDrawing() ? 1 : 0;
            if (e.Button != MouseButtons.Left)
                return 0;
            if (e.Clicks >= 2 && RequiredClicks == 0)
                return EndDrawing() ? 1 : 0;
            pressed = e.Location;
            clicks.Add(Constrain(clicks, OnFirst(e) ? clicks[0] : ToLogical(e.X, e.Y)));
            UpdateNode();
            if (RequiredClicks > 0 && clicks.Count >= RequiredClicks)
                EndDrawing();
            return 1;
        }

        public int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (!Drags || paused || clicks.Count != 1 || Control == null)
                return 0;
            int x = 0, y = 0;
            (Trans ?? Control.Transformation).LpToWp(clicks[0].X, clicks[0].Y, ref x, ref y);
            ShowRubber(System.Drawing.Rectangle.FromLTRB(Math.Min(x, e.X), Math.Min(y, e.Y), Math.Max(x, e.X), Math.Max(y, e.Y)));
            return 1;
        }

        public int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (!Drags || paused || clicks.Count != 1 || e.Button != MouseButtons.Left || Math.Abs(e.X - pressed.X) + Math.Abs(e.Y - pressed.Y) <= 4)
                return 0;
            return OnMouseDown(sender, e);
        }

        private void ShowRubber(System.Drawing.Rectangle box)
        {
            if (Control != null)
                Control.Rubber = box;
        }

        public int OnContextMenu(int x, int y)
        {
            return EndDrawing() ? 1 : 0;
        }

        public int OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Cancel();
                return 1;
            }
            if (e.KeyCode == Keys.Enter)
                return EndDrawing() ? 1 : 0;
            return 0;
        }

        public int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>A click's point as the tool keeps it (orthogonal tools straighten it).</summary>
        protected virtual Dot Constrain(List<Dot> previous, Dot point)
        {
            return point;
        }

        /// <summary>A later click on the first point's pixel, as a ring is closed: it is the first point itself (one typed in exactly stays so).</summary>
        private bool OnFirst(MouseEventArgs e)
        {
            Transformation t = Trans ?? (Control != null ? Control.Transformation : null);
            double x = 0, y = 0;
            return clicks.Count > 1 && t != null && t.LpToWp(clicks[0].X, clicks[0].Y, ref x, ref y) && Math.Abs(x - e.X) < 1 && Math.Abs(y - e.Y) < 1;
        }

        private Dot ToLogical(int x, int y)
        {
            Transformation t = Trans ?? (Control != null ? Control.Transformation : null);
            return t != null ? t.WpToLp(x, y) : new Dot(x, y);
        }

        private void UpdateNode()
        {
            if (Node != null)
                Node.SetNodeInfo(Build(new List<Dot>(clicks)));
            OnNodeUpdated(new List<Dot>(clicks));
        }

        /// <summary>Takes the node's points for the clicks where the caller has put others in their place (a point typed in exactly
        /// for the last click), while the node holds the clicks as they are (a polyline's points, not a shape built of them).</summary>
        private void TakeNodePoints()
        {
            List<Dots3D> mine = Build(new List<Dot>(clicks)), now;
            NodeType type;
            if (Node == null || mine.Count != 1 || mine[0].Count != clicks.Count || !Node.GetDots(out now, out type) || now.Count != 1 || now[0].Count != clicks.Count)
                return;
            for (int i = 0; i < clicks.Count; i++)
                if (mine[0].GetItem(i).X != clicks[i].X || mine[0].GetItem(i).Y != clicks[i].Y)
                    return;
            for (int i = 0; i < clicks.Count; i++)
                clicks[i] = new Dot(now[0].GetItem(i).X, now[0].GetItem(i).Y);
        }

        /// <summary>Called after the node got the new points (a double line fills its side nodes here).</summary>
        protected virtual void OnNodeUpdated(List<Dot> points)
        {
        }

        private bool EndDrawing()
        {
            TakeNodePoints();
            int needed = RequiredClicks > 0 ? RequiredClicks : MinClicks;
            if (clicks.Count < needed)
                return false;
            List<Dots3D> parts = Build(new List<Dot>(clicks));
            if (Node != null)
                Node.SetNodeInfo(parts);
            OnNodeUpdated(new List<Dot>(clicks));
            clicks.Clear();
            ShowRubber(System.Drawing.Rectangle.Empty);
            Finish?.Invoke(this, new ToolEventArgs(ToGeometry(parts)));
            if (Control != null)
                Control.TryRefresh();
            return true;
        }

        /// <summary>Points on a circle, the first repeated at the end.</summary>
        protected static Dots3D Circle(Dot center, double radius, int n)
        {
            Dots3D dots = new Dots3D();
            for (int i = 0; i <= n; i++)
            {
                double a = 2 * Math.PI * (i % n) / n;
                dots.Append(center.X + radius * Math.Cos(a), center.Y + radius * Math.Sin(a), 0);
            }
            return dots;
        }

        /// <summary>Points on an arc counter-clockwise from angle a0 to a1.</summary>
        protected static Dots3D Arc(Dot center, double radius, double a0, double a1, int n)
        {
            double sweep = a1 - a0;
            while (sweep <= 0)
                sweep += 2 * Math.PI;
            Dots3D dots = new Dots3D();
            for (int i = 0; i <= n; i++)
            {
                double a = a0 + sweep * i / n;
                dots.Append(center.X + radius * Math.Cos(a), center.Y + radius * Math.Sin(a), 0);
            }
            return dots;
        }

        /// <summary>The centre of the circle through three points (null when they are on a line).</summary>
        protected static Dot CircleCenter(Dot a, Dot b, Dot c)
        {
            double d = 2 * (a.X * (b.Y - c.Y) + b.X * (c.Y - a.Y) + c.X * (a.Y - b.Y));
            if (Math.Abs(d) < 1e-12)
                return null;
            double a2 = a.X * a.X + a.Y * a.Y, b2 = b.X * b.X + b.Y * b.Y, c2 = c.X * c.X + c.Y * c.Y;
            return new Dot((a2 * (b.Y - c.Y) + b2 * (c.Y - a.Y) + c2 * (a.Y - b.Y)) / d, (a2 * (c.X - b.X) + b2 * (a.X - c.X) + c2 * (b.X - a.X)) / d);
        }

        protected static double Distance(Dot a, Dot b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        protected static List<Dots3D> One(Dots3D dots)
        {
            return new List<Dots3D> { dots };
        }
    }
}
