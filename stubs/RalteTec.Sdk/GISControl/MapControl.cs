// Stand-in for the GIS SDK's 2D map control: shows the active map through a transformation, with zoom, pan,
// previous views, an edit history and a basic tool that gets the mouse and keys.
using System;
using System.ComponentModel;
using System.Drawing;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl
{
    public class MapControl : ViewControlBase
    {
        public delegate void BasToolChangedEventHandle(object sender, BasToolChangedEventArgs e);
        public delegate void PreRefreshEventHandle(object sender, EventArgs e);
        public delegate void PostRefreshEventHandle(object sender, EventArgs e);
        public delegate void FinishDrawingEventHandle(object sender, EventArgs e);
        public delegate void DataViewGetBoundEventHandle(object sender, EventArgs e);
        public delegate void PreDrawthemeEventHandle(object sender, EventArgs e);
        public delegate void RefreshStateBarDisplayScaleEventHandle(object sender, RefreshDisplayScaleEventArgs e);

        private readonly GisEnvironment gisEnvironment = new GisEnvironment();
        private readonly HotKeyMng hotKeyManage = new HotKeyMng();
        private readonly SketchList sketchList = new SketchList();
        private Map activeMap;
        private int flashCount = 3;

        public event BasToolChangedEventHandle BasToolChanged;
        public event PreRefreshEventHandle PreRefresh;
        public event PostRefreshEventHandle PostRefresh;
        public event FinishDrawingEventHandle FinishDrawing;
        public event RefreshStateBarDisplayScaleEventHandle RefreshStateBarDisplayScale;

        /// <summary>The map shown; setting it shows the map's last view, or all of it.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Map ActiveMap
        {
            get { return activeMap; }
            set
            {
                activeMap = value;
                if (value != null)
                {
                    Rect view = value.GetViewRange() ?? value.Range;
                    if (view != null && view.XMax > view.XMin && view.YMax > view.YMin)
                        Transformation.SetDispRect(view);
                }
                TryRefresh();
            }
        }

        public GisEnvironment GisEnvironment
        {
            get { return gisEnvironment; }
        }

        public HotKeyMng HotKeyManage
        {
            get { return hotKeyManage; }
        }

        public SketchList SketchList
        {
            get { return sketchList; }
        }

        public bool AllowRamble { get; set; }
        public bool EdgePanEnabled { get; set; }
        public double EdgePanPercent { get; set; }
        public bool EnableDefaultDraw { get; set; }
        public bool EnableLegendBoard { get; set; }
        public GeomType LegendBoardType { get; set; }

        /// <summary>True while the selection of the active map is shown flashing.</summary>
        [Browsable(false)]
        public bool IsFlashing { get; private set; }

        public void SetFlashCount(int count)
        {
            flashCount = count;
        }

        public void FlashSelectSet()
        {
            StartFlash();
        }

        public void StartFlash()
        {
            IsFlashing = true;
            TryRefresh();
        }

        /// <summary>Flashes a feature (the selection is left as it is).</summary>
        public void StartFlash(MapLayer layer, long id, int interval, int count, int times)
        {
            StartFlash();
        }

        /// <summary>Ends a flash (the view is redrawn only when one was running, so a tool may call it while the view draws).</summary>
        public void EndFlash()
        {
            if (!IsFlashing)
                return;
            IsFlashing = false;
            TryRefresh();
        }

        protected override Rect EntireRange
        {
            get { return activeMap != null ? activeMap.Range : null; }
        }

        /// <summary>Metres per map unit by the map's spatial reference (a degree along the view's centre latitude; 1 with none).</summary>
        protected override double UnitMetres
        {
            get
            {
                Rect shown = DispRect;
                return activeMap != null && activeMap.SRSInfo != null ? RalteTec.GeoObjects.SpatialRef.SRefUnitScale.MetresPerUnit(activeMap.SRSInfo, (shown.YMin + shown.YMax) / 2) : 1;
            }
        }

        protected override void DrawContent(Graphics g)
        {
            MapPainter.Draw(g, activeMap, Transformation);
        }

        protected override void OnBasToolChanged(GISBasTool oldTool, GISBasTool newTool)
        {
            BasToolChanged?.Invoke(this, new BasToolChangedEventArgs(oldTool, newTool));
        }

        protected override void OnPreRefresh()
        {
            PreRefresh?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnPostRefresh()
        {
            // A map keeps the view it is first drawn at, as it keeps the view of a zoom or pan.
            if (activeMap != null && activeMap.GetViewRange() == null && DispRect.XMax > DispRect.XMin && DispRect.YMax > DispRect.YMin)
                activeMap.SetViewRange(DispRect);
            PostRefresh?.Invoke(this, EventArgs.Empty);
            FinishDrawing?.Invoke(this, EventArgs.Empty);
            TellDisplayScale();
        }

        protected override void OnViewChanged()
        {
            if (activeMap != null)
                activeMap.SetViewRange(DispRect);
            TellDisplayScale();
        }

        private Rect toldView;

        /// <summary>
        /// Raises RefreshStateBarDisplayScale as the view's extent changes: at once on a zoom, pan, jump or a new DispRect, and at
        /// the next drawing for the first extent or one set through the transformation; a redraw of the same extent raises none.
        /// </summary>
        private void TellDisplayScale()
        {
            Rect shown = DispRect;
            if (toldView != null && toldView.XMin == shown.XMin && toldView.YMin == shown.YMin && toldView.XMax == shown.XMax && toldView.YMax == shown.YMax)
                return;
            toldView = shown;
            RefreshStateBarDisplayScale?.Invoke(this, new RefreshDisplayScaleEventArgs());
        }

        /// <summary>A new size shows the extent over more or fewer pixels, but is no zoom or pan: it raises no display change.</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (toldView != null)
                toldView = DispRect;
        }
        public event RalteTec.GISControl.MapControl.DataViewGetBoundEventHandle DataViewGetBound;
        public event MapControl.PreDrawthemeEventHandle PreDrawtheme;
        /// <summary>The focus data: geometry (with its info) or features (layer and id) the view marks out, in the order pushed.</summary>
        internal readonly System.Collections.Generic.List<object[]> FocusData = new System.Collections.Generic.List<object[]>();

        private void Focus(params object[] item)
        {
            FocusData.Add(item);
            Invalidate();
        }

        public void ClearFocusData()
        {
            FocusData.Clear();
            Invalidate();
        }
        public void PushFocusData(RalteTec.GeoObjects.Geometry.IGeometry iGeometry, RalteTec.GeoObjects.Info.GeomInfo geomInfo, System.Guid empty)
        {
            Focus(iGeometry, geomInfo);
        }
        public void PushFocusData(RalteTec.GeoMap.MapLayer layerL, long oid)
        {
            Focus(layerL, oid);
        }
        public void PushFocusData(RalteTec.GeoObjects.Geometry.GeoPoint gp)
        {
            Focus(gp, null);
        }
        public ViewRefreshMode MapRefreshMode { get; set; }
        public void PushFocusData(RalteTec.GeoObjects.Geometry.GeoPoint pt, object arg2, System.Guid empty)
        {
            Focus(pt, arg2);
        }
        public void PushFocusData(RalteTec.GeoObjects.Geometry.GeoPoint node, RalteTec.GeoObjects.Info.GeomInfo geomInfo, System.Guid empty)
        {
            Focus(node, geomInfo);
        }
        public void PushFocusData(RalteTec.GeoMap.MapLayer layer, long arg2, FocusDataType fOUCUSDATAONLY)
        {
            Focus(layer, arg2);
        }
        public void PushFocusData(RalteTec.GeoMap.VectorLayer layer, long arg2, FocusDataType fdtEditSelObj)
        {
            Focus(layer, arg2);
        }
        /// <summary>The feature last flashed (no animation in the stand-in: the view is redrawn).</summary>
        internal object[] Flashed;

        public void StartFlash(RalteTec.GeoMap.MapLayer layer, long i)
        {
            Flashed = new object[] { layer, i };
            Invalidate();
        }
        public void StartFlash(int arg1, int arg2, int arg3)
        {
            Flashed = new object[] { arg1, arg2, arg3 };
            Invalidate();
        }
    }
}
