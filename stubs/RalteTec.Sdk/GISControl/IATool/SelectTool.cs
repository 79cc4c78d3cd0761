// Stand-in for the GIS SDK's select tool: picks features of the map's layers by a click or a dragged rectangle.
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;

namespace RalteTec.GISControl.IATool
{
    public class SelectTool : GISBasTool
    {
        public delegate void SelectHandler(object sender, SelectEventArgs e);

        private readonly SelectType selectType;
        private readonly SelectOption option;
        private readonly SpaQueryMode queryMode;
        private readonly Transformation transformation;
        private bool started = true;
        private bool dragging;
        private System.Drawing.Point downPoint;
        private System.Drawing.Point lastPoint;

        public SelectTool(MapControl control, SelectType type, SelectOption opt, SpaQueryMode mode, Transformation tran)
            : base(control)
        {
            selectType = type;
            option = opt;
            queryMode = mode;
            transformation = tran;
        }

        public SelectTool(MapControl control, SelectType type, SelectOption opt)
            : this(control, type, opt, default(SpaQueryMode), null)
        {
        }

        public SelectTool(MapControl control, object pick, SelectOption option, object unknown)
            : this(control, pick is SelectType ? (SelectType)pick : default(SelectType), option, default(SpaQueryMode), unknown as Transformation)
        {
        }

        public event SelectHandler Selected;

        /// <summary>The map-to-view transformation the tool works with.</summary>
        public Transformation Transformation
        {
            get { return transformation ?? (Ctrl != null ? Ctrl.Transformation : null); }
        }

        public SelectOption Option
        {
            get { return option; }
        }

        public void Start()
        {
            started = true;
        }

        public void Pause()
        {
            started = false;
            dragging = false;
        }

        public void Stop()
        {
            Pause();
        }

        public new void Cancel()
        {
            dragging = false;
        }

        public void PostRefresh()
        {
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (!started || e.Button != MouseButtons.Left)
                return 0;
            dragging = true;
            downPoint = lastPoint = e.Location;
            return 1;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
                lastPoint = e.Location;
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (!dragging)
                return 0;
            dragging = false;
            bool isPoint = System.Math.Abs(e.X - downPoint.X) < 3 && System.Math.Abs(e.Y - downPoint.Y) < 3;
            SelectSet set = SelectFeatures.Select(Ctrl, Transformation, option, downPoint, e.Location, isPoint);
            Selected?.Invoke(this, new SelectEventArgs(isPoint, set.Count > 0, set));
            return 1;
        }
    }
}
