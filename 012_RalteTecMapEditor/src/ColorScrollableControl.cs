using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 颜色选择面板：颜色库的颜色按号排成色块（可滚动），当前颜色号的色块加框；
    /// 点击色块即选中其颜色号并发出 ColorChangedOnClick
    /// </summary>
    public class ColorScrollableControl : DevExpress.XtraEditors.XtraScrollableControl
    {
        private const int cell = 18;
        private const int gap = 2;
        private readonly List<int> colorNos = new List<int>();
        private readonly List<System.Drawing.Color> colors = new List<System.Drawing.Color>();
        private int selectColorNumber;
        private Panel panel_Swatches;
        private ToolTip toolTip;

        public ColorScrollableControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 当前颜色号
        /// </summary>
        public int SelectColorNumber
        {
            get { return selectColorNumber; }
            set
            {
                selectColorNumber = value;
                panel_Swatches.Invalidate();
            }
        }

        public event RalteTec.Desktop.UI.Controls.ColorChangedHandler ColorChangedOnClick;

        /// <summary>
        /// 列出颜色库的有效颜色（没有颜色库时用缺省系统库的），当前颜色号不变
        /// </summary>
        public void Init(ColorLibrary colorLibrary, object arg2)
        {
            ColorLibrary library = colorLibrary ?? CommMethods.GetColorLib(CommMethods.GetDefaultLibGuid());
            colorNos.Clear();
            colors.Clear();
            for (int i = 1; library != null && i < library.ColorCount; i++)
            {
                int no = library.GetColorNo(i);
                if (!library.IsColorValid(no))
                    continue;
                colorNos.Add(no);
                colors.Add(library.GetColor(no));
            }
            LayoutSwatches();
        }

        private int Columns
        {
            get { return Math.Max(1, (ClientSize.Width - gap) / (cell + gap)); }
        }

        private void LayoutSwatches()
        {
            int rows = (colorNos.Count + Columns - 1) / Columns;
            panel_Swatches.Size = new Size(Math.Max(1, ClientSize.Width), rows * (cell + gap) + gap);
            panel_Swatches.Invalidate();
        }

        private Rectangle CellRect(int index)
        {
            return new Rectangle(gap + (index % Columns) * (cell + gap), gap + (index / Columns) * (cell + gap), cell, cell);
        }

        private int HitIndex(Point p)
        {
            for (int i = 0; i < colorNos.Count; i++)
                if (CellRect(i).Contains(p))
                    return i;
            return -1;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (panel_Swatches != null)
                LayoutSwatches();
        }

        private void panel_Swatches_Paint(object sender, PaintEventArgs e)
        {
            for (int i = 0; i < colorNos.Count; i++)
            {
                Rectangle r = CellRect(i);
                using (Brush brush = new SolidBrush(colors[i]))
                    e.Graphics.FillRectangle(brush, r);
                e.Graphics.DrawRectangle(Pens.Gray, r);
                if (colorNos[i] == selectColorNumber)
                {
                    r.Inflate(1, 1);
                    e.Graphics.DrawRectangle(Pens.Black, r);
                    r.Inflate(-3, -3);
                    e.Graphics.DrawRectangle(Pens.White, r);
                }
            }
        }

        private void panel_Swatches_MouseClick(object sender, MouseEventArgs e)
        {
            int index = HitIndex(e.Location);
            if (index < 0 || e.Button != MouseButtons.Left)
                return;
            SelectColorNumber = colorNos[index];
            if (ColorChangedOnClick != null)
                ColorChangedOnClick();
        }

        private void panel_Swatches_MouseMove(object sender, MouseEventArgs e)
        {
            int index = HitIndex(e.Location);
            string tip = index >= 0 ? "颜色号: " + colorNos[index] : "";
            if (toolTip.GetToolTip(panel_Swatches) != tip)
                toolTip.SetToolTip(panel_Swatches, tip);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            toolTip = new ToolTip();
            panel_Swatches = new Panel();
            panel_Swatches.Name = "panel_Swatches";
            panel_Swatches.Location = new Point(0, 0);
            panel_Swatches.Paint += new PaintEventHandler(panel_Swatches_Paint);
            panel_Swatches.MouseClick += new MouseEventHandler(panel_Swatches_MouseClick);
            panel_Swatches.MouseMove += new MouseEventHandler(panel_Swatches_MouseMove);
            Controls.Add(panel_Swatches);
            AutoScroll = true;
            BackColor = System.Drawing.Color.White;
            Name = "ColorScrollableControl";
            Size = new Size(200, 200);
            ResumeLayout(false);
        }
    }
}
