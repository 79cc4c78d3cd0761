using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.Scene3D;

namespace RalteTec.G3DMappingBase
{
    /// <summary>
    /// 填图编辑视图：三维场景、地理底图、剖面图、钻孔柱状图四个窗格。
    /// The layout is a four-character state string, one flag per pane in that order ('1' shown), e.g. "1100" shows the
    /// scene and the base map side by side.
    /// </summary>
    public class XtraViewControl : XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private SceneControl sceneControl1;
        private MapControl baseMapControl;
        private MapControl sectionMapControl;
        private MapControl drillMapControl;
        private Panel[] panes;

        /// <summary>当前视图状态</summary>
        public string CurrentState { get; set; }

        /// <summary>上一次的视图状态</summary>
        public string RecentState { get; set; }

        /// <summary>二维编辑所用的控件（缺省为地理底图）</summary>
        public MapControl EditMapCtrl { get; set; }

        public SceneControl SceneCtrl
        {
            get { return sceneControl1; }
        }

        public MapControl BaseMapCtrl
        {
            get { return baseMapControl; }
        }

        public MapControl SectionMapCtrl
        {
            get { return sectionMapControl; }
        }

        public MapControl DrillMapCtrl
        {
            get { return drillMapControl; }
        }

        public XtraViewControl()
        {
            InitializeComponent();
            EditMapCtrl = baseMapControl;
            // The layout last stored through CtrlCommand is shown again; without one, all four panes are shown and
            // that state is stored, so the layout commands find it.
            string state = CtrlCommand.GetViewState();
            if (state == null || state.Length < 4 || state.IndexOf('1') < 0)
            {
                state = "1111";
                GMConfigFile.SetValue("VIEWSTATE", state);
            }
            CurrentState = state;
            RecentState = state;
            SetLayout(state);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.sceneControl1 = new SceneControl();
            this.baseMapControl = new MapControl();
            this.sectionMapControl = new MapControl();
            this.drillMapControl = new MapControl();
            this.SuspendLayout();
            // 
            // sceneControl1: the scene is in plane mode, so extents in map units are shown as they are
            // 
            this.sceneControl1.Dock = DockStyle.Fill;
            this.sceneControl1.Name = "sceneControl1";
            this.sceneControl1.Mode = SceneMode.ePlaneMode;
            this.sceneControl1.Append(new Scene { Name = "三维编辑视图", Mode = SceneMode.ePlaneMode });
            // 
            // baseMapControl, sectionMapControl, drillMapControl
            // 
            this.baseMapControl.Dock = DockStyle.Fill;
            this.baseMapControl.Name = "baseMapControl";
            this.baseMapControl.ActiveMap = new Map { Name = "地理地图" };
            this.sectionMapControl.Dock = DockStyle.Fill;
            this.sectionMapControl.Name = "sectionMapControl";
            this.sectionMapControl.ActiveMap = new Map { Name = "剖面视图" };
            this.drillMapControl.Dock = DockStyle.Fill;
            this.drillMapControl.Name = "drillMapControl";
            this.drillMapControl.ActiveMap = new Map { Name = "钻孔柱状图" };
            this.panes = new Panel[]
            {
                Pane("三维编辑视图", this.sceneControl1),
                Pane("地理地图", this.baseMapControl),
                Pane("剖面视图", this.sectionMapControl),
                Pane("钻孔柱状图", this.drillMapControl)
            };
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // XtraViewControl
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "XtraViewControl";
            this.Size = new Size(800, 600);
            this.ResumeLayout(false);
        }

        private static Panel Pane(string caption, Control view)
        {
            var panel = new Panel { Dock = DockStyle.Fill, Margin = new Padding(1), BorderStyle = BorderStyle.FixedSingle };
            var label = new Label { Text = caption, Dock = DockStyle.Top, Height = 18, BackColor = SystemColors.ControlLight };
            panel.Controls.Add(view);
            panel.Controls.Add(label);
            return panel;
        }

        /// <summary>
        /// 按状态串布置窗格：一个窗格占满，两个左右并排，三个或四个排成两行两列。
        /// A state with no pane shown (or shorter than four characters) leaves the layout as it is.
        /// </summary>
        public void SetLayout(string state)
        {
            if (state == null || state.Length < 4)
                return;
            var shown = new List<Panel>();
            for (int i = 0; i < 4; i++)
            {
                if (state[i] != '0')
                    shown.Add(panes[i]);
            }
            if (shown.Count == 0)
                return;
            int columns = shown.Count == 1 ? 1 : 2;
            int rows = shown.Count <= 2 ? 1 : 2;
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel1.ColumnStyles.Clear();
            tableLayoutPanel1.RowStyles.Clear();
            tableLayoutPanel1.ColumnCount = columns;
            tableLayoutPanel1.RowCount = rows;
            for (int c = 0; c < columns; c++)
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / columns));
            for (int r = 0; r < rows; r++)
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));
            for (int i = 0; i < shown.Count; i++)
            {
                tableLayoutPanel1.SetColumnSpan(shown[i], 1);
                tableLayoutPanel1.Controls.Add(shown[i], i % columns, i / columns);
            }
            // Three panes: the last one spans the lower row.
            if (shown.Count == 3)
                tableLayoutPanel1.SetColumnSpan(shown[2], 2);
            tableLayoutPanel1.ResumeLayout(true);
        }

    }
}
