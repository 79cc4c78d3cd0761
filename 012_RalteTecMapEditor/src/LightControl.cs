using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// LightControl  亮度条：自上（亮度 240）而下（亮度 0）画出当前色调、饱和度的各级亮度，
    /// 右侧的三角指示当前亮度；在条上点击或拖动改亮度并发出 ColorChanged。
    /// </summary>
    public class LightControl : DevExpress.XtraEditors.XtraUserControl
    {
        private const int div = HSControl.div;
        private const int arrowWidth = 8;
        private int h = 160; // hue
        private int s;       // saturation
        private int l = 120; // luminance

        public event System.EventHandler ColorChanged;

        public LightControl()
        {
            InitializeComponent();
        }

        public void GetHSL(out int h, out int s, out int l)
        {
            h = this.h;
            s = this.s;
            l = this.l;
        }

        /// <summary>
        /// 设置色调、饱和度与亮度（取值同 HSControl），有改变时发出 ColorChanged
        /// </summary>
        public void SetHSL(int h, int s, int l)
        {
            h = Math.Abs(h % div);
            s = Math.Abs(s % (div + 1));
            l = Math.Abs(l % (div + 1));
            bool changed = h != this.h || s != this.s || l != this.l;
            this.h = h;
            this.s = s;
            this.l = l;
            Invalidate();
            if (changed && ColorChanged != null)
                ColorChanged(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int barWidth = Math.Max(1, Width - arrowWidth - 2);
            int barHeight = Math.Max(1, Height);
            for (int y = 0; y < barHeight; y++)
            {
                using (Pen pen = new Pen(HSControl.HSL2RGB((double)h / div, (double)s / div, (double)(barHeight - 1 - y) / Math.Max(1, barHeight - 1))))
                    e.Graphics.DrawLine(pen, 0, y, barWidth, y);
            }
            // The pointer at the current lightness, beside the bar.
            int py = (int)((double)(div - l) / div * (barHeight - 1));
            Point[] arrow = { new Point(barWidth + 2, py), new Point(Width - 1, py - 4), new Point(Width - 1, py + 4) };
            e.Graphics.FillPolygon(Brushes.Black, arrow);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
                SetLight(e.Y);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                SetLight(e.Y);
        }

        /// <summary>
        /// 由条上的位置改亮度：顶端 240，底端 0
        /// </summary>
        private void SetLight(int y)
        {
            int barHeight = Math.Max(2, Height);
            y = Math.Max(0, Math.Min(barHeight - 1, y));
            SetHSL(h, s, (int)Math.Round((double)(barHeight - 1 - y) / (barHeight - 1) * div));
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "LightControl";
            DoubleBuffered = true;
            Size = new System.Drawing.Size(30, 153);
            ResumeLayout(false);
        }
    }
}
