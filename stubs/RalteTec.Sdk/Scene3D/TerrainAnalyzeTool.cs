// Stand-in for the GIS SDK's terrain analysis tool: takes the points or region the analysis needs from the mouse (left click adds
// a point, right click or double click ends a region or route), then works the analysis out on the scene's terrain grid, shows
// the result in the view and raises Analyze.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Scene3D
{
    public class TerrainAnalyzeTool : BasTool
    {
        public delegate void AnalyzeHandler(object sender, TerrainAnalyzeArgs args);

        private readonly SceneControl control;
        private TerrainAnalyzeInfo info = new TerrainAnalyzeInfo();
        private readonly List<Dot3D> input = new List<Dot3D>();
        private Dot3D startPos;
        private List<Dot3D> region;
        private Graphics3D graphics;
        private bool pickRegion;
        private bool pickPoint;

        public TerrainAnalyzeTool(SceneControl control)
        {
            this.control = control;
        }

        public event AnalyzeHandler Analyze;

        public void SetAnalyzeInfo(TerrainAnalyzeInfo info)
        {
            if (info != null)
                this.info = info.Copy();
        }

        /// <summary>A copy of the settings with the latest results; returns 1.</summary>
        public int GetAnalyzeInfo(ref TerrainAnalyzeInfo info)
        {
            info = this.info.Copy();
            return 1;
        }

        /// <summary>Starts picking what the settings ask for next; with nothing to pick, works the analysis out again (a point
        /// input, once started, takes each later click as the new point until a region is picked).</summary>
        public override void Start()
        {
            base.Start();
            input.Clear();
            pickRegion = WantsRegion();
            if (pickRegion || WantsPoint())
                pickPoint = !pickRegion;
            else
                UpdateData();
        }

        /// <summary>Works the analysis out again with the current settings.</summary>
        public void UpdateData()
        {
            TerrainAnalysis.Run(control, this, info, startPos, region);
        }

        /// <summary>Takes the results off the view.</summary>
        public void Clear()
        {
            if (graphics != null)
            {
                graphics.RemoveAll();
                control.DeleteGraphics(graphics);
                graphics = null;
            }
            control.ShowResult(null);
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (!IsStarted)
                return 0;
            if (e.Button == MouseButtons.Left)
            {
                input.Add(control.WpToLp(e.X, e.Y));
                if (!pickRegion && pickPoint && input.Count >= PointsNeeded())
                    Finish();
                return 1;
            }
            if (e.Button == MouseButtons.Right && input.Count > 0)
                Finish();
            return 1;
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            if (IsStarted && input.Count > 0)
                Finish();
            return 1;
        }

        private void Finish()
        {
            if (pickRegion)
            {
                region = new List<Dot3D>(input);
                pickRegion = false;
            }
            else if (PointsNeeded() == 2 || info is DynamicViewShedAnalyzeInfo)
                region = new List<Dot3D>(input);
            else
                startPos = input[input.Count - 1];
            input.Clear();
            ClearInputStates();
            UpdateData();
        }

        // Whether the settings ask for a region (a flood, cut-fill or viewshed region, or the region of a slope or aspect analysis).
        private bool WantsRegion()
        {
            if (info is FloodAnalyzeInfo) return ((FloodAnalyzeInfo)info).StartReg == 1;
            if (info is ViewShedAnalyzeInfo) return ((ViewShedAnalyzeInfo)info).StartReg == 1;
            if (info is CutFillAnalyzeInfo) return ((CutFillAnalyzeInfo)info).StartReg == 1;
            if (info is DynamicViewShedAnalyzeInfo) return ((DynamicViewShedAnalyzeInfo)info).StartPos == StartPosType.OnPath;
            return (info.AnalyzeType == TerrainAnalyzeType.Slope || info.AnalyzeType == TerrainAnalyzeType.Aspect) && region == null;
        }

        private bool WantsPoint()
        {
            if (info is FloodAnalyzeInfo) return ((FloodAnalyzeInfo)info).StartPos == 1;
            if (info is ViewShedAnalyzeInfo) return ((ViewShedAnalyzeInfo)info).StartPos == 1;
            return info is PointQueryInfo || info is VisibleInfo;
        }

        // Two clicks for two-point visibility, one for the other point inputs.
        private int PointsNeeded()
        {
            return info is VisibleInfo ? 2 : 1;
        }

        private void ClearInputStates()
        {
            if (info is FloodAnalyzeInfo) { ((FloodAnalyzeInfo)info).StartPos = 0; ((FloodAnalyzeInfo)info).StartReg = 0; }
            if (info is ViewShedAnalyzeInfo) { ((ViewShedAnalyzeInfo)info).StartPos = 0; ((ViewShedAnalyzeInfo)info).StartReg = 0; }
            if (info is CutFillAnalyzeInfo) ((CutFillAnalyzeInfo)info).StartReg = 0;
        }

        internal Graphics3D Graphics
        {
            get
            {
                if (graphics == null)
                    graphics = control.CreateGraphics();
                return graphics;
            }
        }

        internal void RaiseAnalyze()
        {
            Analyze?.Invoke(this, new TerrainAnalyzeArgs());
        }
    }
}
