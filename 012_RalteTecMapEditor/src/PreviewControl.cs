using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 打印预览控件：按纸张（大小、方向、页边距）把地图的输出范围（纸上毫米）分到各页，
    /// 每屏显示 HPageNum×VPageNum 页（带阴影与页码），滚动条翻屏
    /// </summary>
    public class PreviewControl : DevExpress.XtraEditors.XtraUserControl
    {
        private PreviewInfo viewInfo = new PreviewInfo { FrameMargin = 100, HPageNum = 1, VPageNum = 1, PageMargin = 30, ShadowWidth = 5, ShowPageNo = true };
        private PaperInfo paperInfo;
        private Rectangle mapRange;
        private Image mapImage;
        private int columns = 1, rows = 1;
        private VScrollBar vScrollBar_Pages;

        public PreviewControl()
        {
            InitializeComponent();
        }

        public Document Document { get; set; }

        public Map Map { get; set; }

        public PreviewInfo GetViewParam()
        {
            return viewInfo;
        }

        public void SetViewParam(PreviewInfo info)
        {
            if (info != null)
                viewInfo = info;
        }

        public void SetPaperInfo(PaperInfo paperInfo)
        {
            this.paperInfo = paperInfo;
        }

        /// <summary>
        /// 地图在纸上的输出范围（毫米，自左下起）；空的范围为第一页页边距以内
        /// </summary>
        public void SetMapOutPutRect(Rectangle mapRange)
        {
            this.mapRange = mapRange;
        }

        private Rectangle OutputRange()
        {
            if (mapRange.Width > 0 && mapRange.Height > 0)
                return mapRange;
            double w, h, left, top, right, bottom;
            Paper(out w, out h, out left, out top, out right, out bottom);
            return new Rectangle((int)left, (int)bottom, Math.Max(1, (int)(w - left - right)), Math.Max(1, (int)(h - top - bottom)));
        }

        /// <summary>
        /// 重排页面：重画地图、重算页数，并回到第一屏
        /// </summary>
        public void Relayout(bool redraw)
        {
            double w, h, left, top, right, bottom;
            Paper(out w, out h, out left, out top, out right, out bottom);
            double uw = Math.Max(1, w - left - right), uh = Math.Max(1, h - top - bottom);
            // The pages tile the printable area from the paper's lower left, as the printing does.
            Rectangle range = OutputRange();
            columns = Math.Max(1, (int)Math.Ceiling((range.Right - left) / uw));
            rows = Math.Max(1, (int)Math.Ceiling((range.Bottom - bottom) / uh));
            int perScreen = Math.Max(1, viewInfo.HPageNum * viewInfo.VPageNum);
            vScrollBar_Pages.Minimum = 0;
            vScrollBar_Pages.Maximum = Math.Max(0, (columns * rows - 1) / perScreen);
            vScrollBar_Pages.LargeChange = 1;
            vScrollBar_Pages.Value = 0;
            vScrollBar_Pages.Visible = vScrollBar_Pages.Maximum > 0;
            if (redraw || mapImage == null)
                DrawMap();
            Invalidate();
        }

        /// <summary>
        /// 纸张大小与页边距（毫米）；没有纸张信息时为 A4 竖放、边距 10
        /// </summary>
        private void Paper(out double w, out double h, out double left, out double top, out double right, out double bottom)
        {
            w = paperInfo != null && paperInfo.Width > 0 ? paperInfo.Width : 210;
            h = paperInfo != null && paperInfo.Height > 0 ? paperInfo.Height : 297;
            if (paperInfo != null && paperInfo.Orientation == PaperOrientation.Landscape)
            {
                double t = w;
                w = h;
                h = t;
            }
            Rect edge = paperInfo != null ? paperInfo.Edge : null;
            left = edge != null ? edge.XMin : 10;
            top = edge != null ? edge.YMin : 10;
            right = edge != null ? edge.XMax : 10;
            bottom = edge != null ? edge.YMax : 10;
        }

        /// <summary>
        /// 把地图画成输出范围大小的图像（每毫米 4 像素）
        /// </summary>
        private void DrawMap()
        {
            if (mapImage != null)
            {
                mapImage.Dispose();
                mapImage = null;
            }
            Map map = Map ?? (Document != null && Document.GetMaps() != null && Document.GetMaps().Count > 0 ? Document.GetMaps().GetMap(0) : null);
            Rectangle range = OutputRange();
            if (map == null)
                return;
            double scale = Math.Min(4, 4000.0 / Math.Max(range.Width, range.Height));
            string file = Path.Combine(Path.GetTempPath(), "preview" + Guid.NewGuid().ToString("N") + ".png");
            if (map.OutputToImageFile(file, range.Width * scale, range.Height * scale, ImgType.PNG, true, 0, false))
            {
                using (Image image = Image.FromFile(file))
                    mapImage = new Bitmap(image);
                File.Delete(file);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(System.Drawing.Color.Gray);
            double w, h, left, top, right, bottom;
            Paper(out w, out h, out left, out top, out right, out bottom);
            int hNum = Math.Max(1, viewInfo.HPageNum), vNum = Math.Max(1, viewInfo.VPageNum);
            int frame = Math.Max(0, Math.Min(viewInfo.FrameMargin, Math.Min(Width, Height) / 8));
            int space = Math.Max(0, viewInfo.PageMargin);
            double availW = ClientSize.Width - (vScrollBar_Pages.Visible ? vScrollBar_Pages.Width : 0) - 2 * frame - (hNum - 1) * space;
            double availH = ClientSize.Height - 2 * frame - (vNum - 1) * space;
            double pixPerMm = Math.Min(availW / hNum / w, availH / vNum / h);
            if (pixPerMm <= 0)
                return;
            float pw = (float)(w * pixPerMm), ph = (float)(h * pixPerMm);
            double uw = Math.Max(1, w - left - right), uh = Math.Max(1, h - top - bottom);
            int first = vScrollBar_Pages.Value * hNum * vNum;
            Rectangle range = OutputRange();
            for (int k = 0; k < hNum * vNum && first + k < columns * rows; k++)
            {
                int page = first + k;
                // Pages are numbered row by row from the top row; the top row holds the highest part of the map.
                int col = page % columns, rowFromTop = page / columns, row = rows - 1 - rowFromTop;
                float x = frame + (k % hNum) * (pw + space), y = frame + (k / hNum) * (ph + space);
                using (Brush shadow = new SolidBrush(System.Drawing.Color.DimGray))
                    e.Graphics.FillRectangle(shadow, x + viewInfo.ShadowWidth, y + viewInfo.ShadowWidth, pw, ph);
                e.Graphics.FillRectangle(Brushes.White, x, y, pw, ph);
                e.Graphics.DrawRectangle(Pens.Black, x, y, pw, ph);
                // The printable part of this page, in paper millimetres from the lower left of the printable area.
                RectangleF usable = new RectangleF(x + (float)(left * pixPerMm), y + (float)(top * pixPerMm), (float)(uw * pixPerMm), (float)(uh * pixPerMm));
                if (mapImage != null)
                {
                    double x0 = left + col * uw, y0 = bottom + row * uh;
                    RectangleF target = new RectangleF(
                        usable.X + (float)((range.Left - x0) * pixPerMm),
                        usable.Bottom - (float)((range.Bottom - y0) * pixPerMm),
                        (float)(range.Width * pixPerMm), (float)(range.Height * pixPerMm));
                    System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
                    e.Graphics.SetClip(usable);
                    e.Graphics.DrawImage(mapImage, target);
                    e.Graphics.Restore(state);
                }
                if (viewInfo.ShowPageNo)
                    e.Graphics.DrawString((page + 1).ToString(), Font, Brushes.Black, x + pw / 2 - 6, y + ph - Font.Height - 2);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        private void vScrollBar_Pages_ValueChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mapImage != null)
                mapImage.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            vScrollBar_Pages = new VScrollBar();
            vScrollBar_Pages.Name = "vScrollBar_Pages";
            vScrollBar_Pages.Dock = DockStyle.Right;
            vScrollBar_Pages.Visible = false;
            vScrollBar_Pages.ValueChanged += new EventHandler(vScrollBar_Pages_ValueChanged);
            Controls.Add(vScrollBar_Pages);
            DoubleBuffered = true;
            Name = "PreviewControl";
            Size = new Size(600, 400);
            ResumeLayout(false);
        }
    }
}
