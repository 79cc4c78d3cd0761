// Stand-in for the GIS SDK's view control base: what the map and layout views share (transformation, zoom,
// pan, previous views, edit history, basic tool, double-buffered drawing).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl
{
    public abstract class ViewControlBase : UserControl
    {
        private enum ViewMode
        {
            None,
            ZoomIn,
            ZoomOut,
            Pan
        }

        private const double MetresPerPixel = 0.0254 / 96;
        private readonly Transformation transformation = new Transformation();
        private readonly List<Rect> previousViews = new List<Rect>();
        private readonly List<Rect> nextViews = new List<Rect>();
        private readonly EditHistory editHistory;
        private readonly ScreenDisplay display;
        private Bitmap buffer;
        private bool dirty = true;
        private GISBasTool basTool;
        private ViewMode mode;
        private Point downPoint;
        private Rectangle rubber = Rectangle.Empty;
        private bool dragging;

        protected ViewControlBase()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = System.Drawing.Color.White;
            editHistory = new EditHistory(() => DispRect);
            display = new ScreenDisplay(GetBuffer);
            display.Transformation = transformation;
            MouseWheelZoom = true;
            OrigPos = new Dot();
        }

        public Transformation Transformation
        {
            get { return transformation; }
        }

        public EditHistory EditHistory
        {
            get { return editHistory; }
        }

        public Display Display
        {
            get { return display; }
        }

        /// <summary>The logical rectangle shown (setting it keeps the old one for the previous-view command).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Rect DispRect
        {
            get { return transformation.GetDispRect(); }
            set { SetView(value, true); }
        }

        /// <summary>Logical units per pixel.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double DispScale
        {
            get { return transformation.DispScale; }
            set
            {
                if (value <= 0)
                    return;
                Rect shown = DispRect;
                double cx = (shown.XMin + shown.XMax) / 2, cy = (shown.YMin + shown.YMax) / 2;
                double w = value * ViewWidth / 2, h = value * ViewHeight / 2;
                SetView(new Rect(cx - w, cy - h, cx + w, cy + h), false);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dot OrigPos { get; set; }

        public bool ShowRuler { get; set; }
        public bool ShowScrollBar { get; set; }
        public bool ShowContextMenu { get; set; }
        public bool MouseWheelZoom { get; set; }

        public IntPtr ViewHandle
        {
            get { return Handle; }
        }

        public int ViewWidth
        {
            get { return Math.Max(1, ClientSize.Width); }
        }

        public int ViewHeight
        {
            get { return Math.Max(1, ClientSize.Height); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GISBasTool ActiveTool
        {
            get { return basTool; }
        }

        /// <summary>Makes a tool the view's tool (null clears it); the previous one is deactivated.</summary>
        public void SetBasTool(GISBasTool tool)
        {
            GISBasTool old = basTool;
            if (old == tool)
                return;
            basTool = tool;
            mode = ViewMode.None;
            Cursor = Cursors.Default;
            if (old != null)
                old.RaiseUnactive();
            if (tool != null)
                tool.RaiseActive();
            OnBasToolChanged(old, tool);
        }

        /// <summary>Click zooms in two times at the point; a dragged box is zoomed to.</summary>
        public void ZoomIn()
        {
            SetMode(ViewMode.ZoomIn, Cursors.Cross);
        }

        /// <summary>Click zooms out two times at the point.</summary>
        public void ZoomOut()
        {
            SetMode(ViewMode.ZoomOut, Cursors.Cross);
        }

        /// <summary>Dragging moves the view.</summary>
        public new void Move()
        {
            SetMode(ViewMode.Pan, Cursors.Hand);
        }

        /// <summary>Shows the whole content.</summary>
        public void Restore()
        {
            Rect entire = EntireRange;
            if (entire != null)
                SetView(Widen(entire), true);
            TryRefresh();
        }

        /// <summary>Goes back to the view before the last change.</summary>
        public void OnShowPreWnd()
        {
            if (previousViews.Count == 0)
                return;
            nextViews.Add(DispRect);
            Rect rect = previousViews[previousViews.Count - 1];
            previousViews.RemoveAt(previousViews.Count - 1);
            SetView(rect, false);
        }

        public void OnShowNextWnd()
        {
            if (nextViews.Count == 0)
                return;
            previousViews.Add(DispRect);
            Rect rect = nextViews[nextViews.Count - 1];
            nextViews.RemoveAt(nextViews.Count - 1);
            SetView(rect, false);
        }

        public bool CanShowPreWnd
        {
            get { return previousViews.Count > 0; }
        }

        public void JumpTo(Dot center)
        {
            if (center == null)
                return;
            center = transformation.WpToLp(center.X, center.Y);
            Rect shown = DispRect;
            double w = (shown.XMax - shown.XMin) / 2, h = (shown.YMax - shown.YMin) / 2;
            SetView(new Rect(center.X - w, center.Y - h, center.X + w, center.Y + h), true);
        }

        public void JumpTo(Rect rect)
        {
            if (rect == null)
                return;
            Dot p1 = transformation.WpToLp(rect.XMin, rect.YMin), p2 = transformation.WpToLp(rect.XMax, rect.YMax);
            SetView(new Rect(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y)), true);
        }

        /// <summary>The scale denominator of the view (map units taken as metres, a 96 dpi screen).</summary>
        public double GetMapScale()
        {
            Rect shown = DispRect;
            return Math.Round((shown.XMax - shown.XMin) * UnitMetres / (ViewWidth * MetresPerPixel));
        }

        public void SetMapScale(double scale)
        {
            if (scale <= 0)
                return;
            Rect shown = DispRect;
            double cx = (shown.XMin + shown.XMax) / 2, cy = (shown.YMin + shown.YMax) / 2;
            double w = scale * ViewWidth * MetresPerPixel / UnitMetres / 2, h = scale * ViewHeight * MetresPerPixel / UnitMetres / 2;
            SetView(new Rect(cx - w, cy - h, cx + w, cy + h), true);
        }

        /// <summary>Redraws the view when it is next painted; 1: a redraw is on its way.</summary>
        public int TryRefresh()
        {
            dirty = true;
            Invalidate();
            return 1;
        }

        public override void Refresh()
        {
            dirty = true;
            base.Refresh();
        }

        /// <summary>The box a tool drags, drawn dotted over the view as the zoom box is (empty: none).</summary>
        internal Rectangle Rubber
        {
            set { rubber = value; Invalidate(); }
        }

        /// <summary>The range of the whole content (null when empty).</summary>
        protected abstract Rect EntireRange { get; }

        /// <summary>Draws the content through the view's transformation.</summary>
        protected abstract void DrawContent(Graphics g);

        /// <summary>Map units in metres.</summary>
        protected virtual double UnitMetres
        {
            get { return 1; }
        }

        protected virtual void OnBasToolChanged(GISBasTool oldTool, GISBasTool newTool)
        {
        }

        protected virtual void OnPreRefresh()
        {
        }

        protected virtual void OnPostRefresh()
        {
        }

        protected virtual void OnViewChanged()
        {
        }

        private void SetMode(ViewMode newMode, Cursor cursor)
        {
            SetBasTool(null);
            mode = newMode;
            Cursor = cursor;
        }

        private void SetView(Rect rect, bool remember)
        {
            if (rect == null || !(rect.XMax > rect.XMin) || !(rect.YMax > rect.YMin))
                return;
            if (remember)
            {
                previousViews.Add(DispRect);
                nextViews.Clear();
            }
            transformation.SetDispRect(rect);
            OnViewChanged();
            TryRefresh();
        }

        private Rect Widen(Rect rect)
        {
            double w = rect.XMax - rect.XMin, h = rect.YMax - rect.YMin;
            double dx = w > 0 ? w * 0.02 : 1, dy = h > 0 ? h * 0.02 : 1;
            return new Rect(rect.XMin - dx, rect.YMin - dy, rect.XMax + dx, rect.YMax + dy);
        }

        private Bitmap GetBuffer()
        {
            if (buffer == null || dirty || buffer.Width != ViewWidth || buffer.Height != ViewHeight)
                Render();
            return buffer;
        }

        private void Render()
        {
            transformation.SetDeviceRect(new Rect(0, 0, ViewWidth, ViewHeight));
            if (buffer == null || buffer.Width != ViewWidth || buffer.Height != ViewHeight)
            {
                if (buffer != null)
                    buffer.Dispose();
                buffer = new Bitmap(ViewWidth, ViewHeight);
            }
            OnPreRefresh();
            if (basTool != null)
                basTool.RaisePreRefresh();
            using (Graphics g = Graphics.FromImage(buffer))
            {
                g.Clear(BackColor);
                DrawContent(g);
            }
            dirty = false;
            if (basTool != null)
                basTool.RaisePostRefresh();
            OnPostRefresh();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            transformation.SetDeviceRect(new Rect(0, 0, ViewWidth, ViewHeight));
            dirty = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImageUnscaled(GetBuffer(), 0, 0);
            if (!rubber.IsEmpty)
            {
                using (var pen = new Pen(System.Drawing.Color.Black) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
                    e.Graphics.DrawRectangle(pen, rubber);
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (basTool != null)
            {
                if (e.Button == MouseButtons.Right)
                    basTool.OnContextMenu(e.X, e.Y);
                basTool.OnMouseDown(this, e);
                return;
            }
            if (e.Button == MouseButtons.Left && mode != ViewMode.None)
            {
                downPoint = e.Location;
                dragging = true;
                if (mode == ViewMode.Pan)
                {
                    previousViews.Add(DispRect);
                    nextViews.Clear();
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (basTool != null)
            {
                basTool.OnMouseMove(this, e);
                return;
            }
            if (!dragging)
                return;
            if (mode == ViewMode.ZoomIn)
            {
                rubber = Rectangle.FromLTRB(Math.Min(downPoint.X, e.X), Math.Min(downPoint.Y, e.Y), Math.Max(downPoint.X, e.X), Math.Max(downPoint.Y, e.Y));
                Invalidate();
            }
            else if (mode == ViewMode.Pan && (e.X != downPoint.X || e.Y != downPoint.Y))
            {
                PanBy(e.X - downPoint.X, e.Y - downPoint.Y, false);
                downPoint = e.Location;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (basTool != null)
            {
                basTool.OnMouseUp(this, e);
                return;
            }
            if (!dragging)
                return;
            dragging = false;
            rubber = Rectangle.Empty;
            if (mode == ViewMode.ZoomIn)
            {
                if (Math.Abs(e.X - downPoint.X) > 4 && Math.Abs(e.Y - downPoint.Y) > 4)
                {
                    Dot a = transformation.WpToLp(downPoint.X, downPoint.Y), b = transformation.WpToLp(e.X, e.Y);
                    SetView(new Rect(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y)), true);
                }
                else
                    ZoomAt(e.Location, 0.5);
            }
            else if (mode == ViewMode.ZoomOut)
                ZoomAt(e.Location, 2);
            else if (mode == ViewMode.Pan)
                Invalidate();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (basTool != null)
                basTool.OnMouseDbClick(this, e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (basTool != null)
                basTool.OnMouseWheel(this, e);
            if (MouseWheelZoom && e.Delta != 0)
                ZoomAt(e.Location, e.Delta > 0 ? 0.8 : 1.25);
        }

        /// <summary>
        /// A view given the focus (a click, or an input tool that takes the keys) is its window's active control, which the window
        /// focuses again after a dialog; Mono gives a container control the focus without telling any window.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Form form = FindForm();
            if (form != null)
                form.ActiveControl = this;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (basTool != null)
                basTool.OnKeyDown(this, e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (basTool != null)
                basTool.OnKeyUp(this, e);
        }

        /// <summary>Zooms by a factor (below 1 zooms in) keeping the logical point under the pixel in place.</summary>
        private void ZoomAt(Point point, double factor)
        {
            Rect shown = DispRect;
            Dot at = transformation.WpToLp(point.X, point.Y);
            SetView(new Rect(at.X - (at.X - shown.XMin) * factor, at.Y - (at.Y - shown.YMin) * factor,
                at.X + (shown.XMax - at.X) * factor, at.Y + (shown.YMax - at.Y) * factor), true);
        }

        private void PanBy(int dx, int dy, bool remember)
        {
            Rect shown = DispRect;
            double scale = transformation.DispScale;
            SetView(new Rect(shown.XMin - dx * scale, shown.YMin + dy * scale, shown.XMax - dx * scale, shown.YMax + dy * scale), remember);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && buffer != null)
            {
                buffer.Dispose();
                buffer = null;
            }
            base.Dispose(disposing);
        }
    }
}
