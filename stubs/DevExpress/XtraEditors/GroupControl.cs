// Stands in for DevExpress.XtraEditors.GroupControl on WinForms: a panel with a caption bar showing its Text.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class GroupControl : PanelControl
    {
        const int CaptionHeight = 20;
        bool showCaption = true;

        public GroupControl()
        {
            AppearanceCaption = new AppearanceObject();
            SetStyle(ControlStyles.ResizeRedraw, true);
            Padding = new Padding(2, CaptionHeight + 2, 2, 2);
        }

        public AppearanceObject AppearanceCaption { get; }

        public bool ShowCaption
        {
            get { return showCaption; }
            set { showCaption = value; Padding = new Padding(2, value ? CaptionHeight + 2 : 2, 2, 2); Invalidate(); }
        }

        protected override void OnTextChanged(System.EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption) return;
            Rectangle bar = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, bar);
            Color fore = AppearanceCaption.Options.UseForeColor ? AppearanceCaption.ForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, Text, Font, bar, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
