/*
 * A vertical grayscale slider: a cached bitmap shades from white at the top to black at the
 * bottom, and a blue band marks the selected row. The value field holds that row in pixels, while
 * the Value property converts it to and from a 0–255 brightness. Pressing or dragging with the
 * left button moves the row and raises ValueChanged when it differs. Resizing rebuilds the bitmap,
 * and each change or paint draws it straight to the window handle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace RalteTec.MapEditor
{
    public class GrayControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        public event EventHandler ValueChanged;
        /// <summary>
        /// Selected row in pixels, counted from the top edge.
        /// </summary>
        private int value;
        private Image image;
        private int gap = 6;

        public GrayControl()
        {
            InitializeComponent();
        }

        public int Value
        {
            get
            {
                // Inverts the row into brightness: with Height 169, row 0 gives 255, row 84 gives
                // 255 - 126 = 129, and row 169 gives 0.
                return 255 - (int)((value * 1.0 / Height) * 255);
            }
            set
            {
                int t = this.value;
                // Example with Height 169: setting 128 gives 169 - (int)(0.502 * 169) = 169 - 84 =
                // 85.
                this.value = Height - (int)((value * 1.0 / 255) * Height);
                // The event fires only when the stored row changes, but the control redraws either
                // way.
                if (this.value != t && ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
                DrawImage();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && image != null)
            {
                image.Dispose();
                image = null;
            }
            base.Dispose(disposing);
        }

        #region generate code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.Name = "GrayControl";
            this.Size = new System.Drawing.Size(98, 169);
            this.ResumeLayout(false);
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawImage();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            InterAPI.SetCapture(new HandleRef(this, this.Handle));
            // The clip is one pixel taller so the cursor can reach row Height, which maps to
            // brightness 0.
            Cursor.Clip = new Rectangle(this.PointToScreen(new Point(0, 0)), new Size(this.Size.Width, this.Size.Height + 1));
            int t;
            if (e.Button == MouseButtons.Left)
            {
                t = value;
                value = e.Y;
                if (t != value && ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
                DrawImage();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                int t = value;
                value = e.Y;
                if (t != value && ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
                DrawImage();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            InterAPI.ReleaseCapture();
            // Assigning an empty rectangle lifts the clip set on mouse down.
            Cursor.Clip = new Rectangle();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Image old = image;
            // The new bitmap is stored before the old one is disposed.
            image = GetImage();
            if (old != null)
            {
                old.Dispose();
            }
        }

        private Image GetImage()
        {
            Bitmap bmp = new Bitmap(Width, Height);
            for (int row = 0; row < bmp.Height; row++)
            {
                // Uses the same formula as the Value getter, so each row's shade matches the
                // brightness reported for that row.
                int rgbValue = 255 - (int)((row * 1.0 / bmp.Height) * 255);
                Color c = System.Drawing.Color.FromArgb(rgbValue, rgbValue, rgbValue);
                for (int col = 0; col < bmp.Width; col++)
                {
                    bmp.SetPixel(col, row, c);
                }
            }
            return bmp;
        }

        private void DrawImage()
        {
            // Draws on the window directly rather than through paint arguments, so mouse handlers
            // and the setter can redraw outside a paint cycle.
            Graphics g = System.Drawing.Graphics.FromHwnd(Handle);
            g.DrawImage(image, new Point(0, 0));
            // The band is gap pixels tall and centred on the row: with gap 6 it spans value - 3 to
            // value + 3.
            g.DrawRectangle(Pens.Blue, new Rectangle(0, value - gap / 2, Width - 1, gap));

            g.Dispose();
        }
    }
}
