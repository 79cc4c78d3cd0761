/*
 * A WinForms control that shows a thin vertical marker over a solid background and lets the user
 * drag it sideways with the left mouse button. The marker position is kept in pixels, and the
 * Value property converts it to and from a percentage of the control width. Each move first erases
 * the old marker by drawing a plain strip in the background color, then updates the position,
 * raises ValueChanged, and draws the strip again with an outline in the inverted color. Mouse down
 * captures the mouse and clips the cursor to the control until mouse up releases both.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 简易红点控制
    /// </summary>
    public class HDControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Marker position in pixels from the left edge, not a percentage.
        /// </summary>
        int value = 0;
        /// <summary>
        /// Width in pixels of the marker strip; the strip is centered on the position, so it starts
        /// gap/2 pixels to its left.
        /// </summary>
        private int gap=6;
        public event EventHandler ValueChanged;

        /// <summary>
        /// 构造函数
        /// </summary>
        public HDControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置绘制的颜色
        /// </summary>
        public Color DisplayColor
        {
            get
            {
                return this.BackColor;
            }
            set
            {
                this.BackColor = value;
            }
        }

        /// <summary>
        /// 当前红点的百分比
        /// </summary>
        public int Value
        {
            set
            {
                // Percentage to pixels, truncated: on the default 178 px width, 50 gives 0.5 * 178
                // = 89.
                int addValue = (int)((value*1.0) / 100 * this.Width);
                if (this.value != addValue)
                {
                    // Erases at the old position before the field changes, because DrawImage
                    // always draws at the current field value.
                    DrawImage(false);
                    this.value = addValue;
                    if (ValueChanged != null)
                        ValueChanged(this, new EventArgs());
                    DrawImage(true);
                }
            }
            get
            {
                // Pixels back to percent, rounded up: 89 gives 89/178*100 = 50, while 90 gives
                // 50.56 and is reported as 51.
                return (int)Math.Ceiling(value*1.0 / this.Width * 100);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawImage(true);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            //进入拖动模式，鼠标不再离开控件
            InterAPI.SetCapture(new HandleRef(this,Handle)); 
            // The clip rectangle starts at the control's top-left in screen coordinates and is one
            // pixel larger in each direction, so drags stay over the control.
            Cursor.Clip = new Rectangle(this.PointToScreen(new Point(0, 0)), 
                                                     new Size(Size.Width+1, Size.Height+1));

            if (e.Button == MouseButtons.Left)
            {
                DrawImage(false);
                int valueT = value;
                // Mouse X is used directly as the new pixel position; the cursor clip set above
                // keeps it near the control's range.
                value = e.X;
                if (valueT != value && this.ValueChanged != null)
                    ValueChanged(this, new EventArgs());
                DrawImage(true);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Only moves with the left button held change the marker.
            if (e.Button == MouseButtons.Left)
            {
                DrawImage(false);
                int valueT = value;
                value = e.X;
                if(valueT != value && this.ValueChanged != null)
                    ValueChanged(this, new EventArgs());
                DrawImage(true);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            //离开拖动模式
            InterAPI.ReleaseCapture();
            // An empty rectangle removes the cursor clipping set on mouse down.
            Cursor.Clip = new Rectangle();
        }

        /// <summary>
        /// 绘制图形显示标志
        /// </summary>
        /// <param name="bDrawLine"></param>
        private void DrawImage(bool bDrawLine)
        {
            // Draws straight onto the window outside the paint cycle so moves show at once;
            // nothing is cached, so repaints depend on OnPaint drawing the marker again.
            Graphics g = Graphics.FromHwnd(this.Handle);
            Image image = GetImage(bDrawLine);
            g.DrawImage(image, new Point(value - gap/2, 0));
            image.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// 绘制指示图片
        /// </summary>
        /// <param name="bDrawLine"></param>
        /// <returns></returns>
        private Image GetImage(bool bDrawLine)
        {
            // The strip is gap pixels wide and the full control height, filled with the background
            // color, so without an outline it hides the previous marker.
            Bitmap bitmap = new Bitmap(gap, this.Height);
            Graphics g = Graphics.FromImage(bitmap);
            SolidBrush brush = new SolidBrush(this.BackColor);
            g.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
            if (bDrawLine)
            {
                Pen pen = new Pen(ReverseColor(this.BackColor));
                // The outline is one pixel smaller on the right and bottom so it stays inside the
                // bitmap.
                g.DrawRectangle(pen, new Rectangle(0, 0, bitmap.Width - 1, bitmap.Height - 1));
                pen.Dispose();
            }
            g.Dispose();
            brush.Dispose();
            return bitmap;
        }

        /// <summary>
        /// 取颜色的反色
        /// </summary>
        /// <param name="clr"></param>
        /// <returns></returns>
        private Color ReverseColor(Color clr)
        {
            Color clr1 = clr;
            // Each channel is subtracted from 255: cyan (0,255,255) becomes red (255,0,0); alpha
            // is not carried over, so the result is opaque.
            Byte r = (Byte)(255 - clr1.R);
            Byte g = (Byte)(255 - clr1.G);
            Byte b = (Byte)(255 - clr1.B);
            clr1 = Color.FromArgb(r, g, b);
            return clr1;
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
            this.SuspendLayout();
            // 
            // HDControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Cyan;
            this.Name = "HDControl";
            this.Size = new System.Drawing.Size(178, 27);
            this.ResumeLayout(false);

        }
    }
}
