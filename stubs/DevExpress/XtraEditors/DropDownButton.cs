// Stands in for DevExpress.XtraEditors.DropDownButton on WinForms: a button whose arrow (or whole face) drops down a popup menu.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraEditors
{
    public class DropDownButton : SimpleButton
    {
        const int ArrowWidth = 16;

        public IDXDropDownControl DropDownControl { get; set; }
        public bool ShowArrowButton { get; set; } = true;
        public IDXMenuManager MenuManager { get; set; }

        void ShowDropDown() { DropDownControl?.Show(MenuManager, this, new Point(0, Height)); }
        public void HideDropDown() { DropDownControl?.Hide(); }

        bool onArrow;

        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool dropDown = e.Button == MouseButtons.Left && (!ShowArrowButton || e.X >= Width - ArrowWidth);
            onArrow = dropDown && ShowArrowButton;
            base.OnMouseUp(e);
            onArrow = false;
            if (dropDown) ShowDropDown();
        }

        // A release on the arrow only drops the popup down; the face clicks.
        protected override void OnClick(System.EventArgs e) { if (!onArrow) base.OnClick(e); }
        protected override void OnMouseClick(MouseEventArgs e) { if (!onArrow) base.OnMouseClick(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowArrowButton) return;
            int x = Width - ArrowWidth / 2 - 4, y = Height / 2 - 1;
            e.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
        }
    }
}
