// Stands in for DevExpress.Utils.AppearanceObject on WinForms: colours and font, applied to the owner control.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        readonly Control owner;
        Color backColor, foreColor, borderColor;
        Font font;

        public AppearanceObject() { }
        public AppearanceObject(Control owner) { this.owner = owner; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Image Image { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Color BackColor2 { get; set; }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Options.UseBackColor = true; if (owner != null) owner.BackColor = value; }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Options.UseForeColor = true; if (owner != null) owner.ForeColor = value; }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Options.UseBorderColor = true; }
        }

        public Font Font
        {
            get { return font ?? owner?.Font ?? Control.DefaultFont; }
            set { font = value; Options.UseFont = true; if (owner != null && value != null) owner.Font = value; }
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            DrawString(cache, text, bounds, new SolidBrush(foreColor.IsEmpty ? Color.Black : foreColor));
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds, Brush brush)
        {
            cache.Graphics.DrawString(text, Font, brush, bounds);
        }
    }
}
