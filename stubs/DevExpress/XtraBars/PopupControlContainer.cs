// Stands in for DevExpress.XtraBars.PopupControlContainer on WinForms: a panel of controls shown as a drop-down.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public class PopupControlContainer : Panel, ISupportInitialize, IDXDropDownControl
    {
        ToolStripDropDown dropDown;

        public PopupControlContainer() { Visible = false; }
        public PopupControlContainer(IContainer container) : this() { container?.Add(this); }

        public bool ShowCloseButton { get; set; }
        public bool ShowSizeGrip { get; set; }
        public new BorderStyles BorderStyle { get; set; }

        void ShowPopup(Point point)
        {
            HidePopup();
            Parent?.Controls.Remove(this);
            Visible = true;
            dropDown = new ToolStripDropDown();
            dropDown.Items.Add(new ToolStripControlHost(this) { AutoSize = false, Size = Size });
            dropDown.Show(point);
        }

        void HidePopup() { dropDown?.Close(); }

        void IDXDropDownControl.Show(IDXMenuManager manager, Control control, Point pos) { ShowPopup(control.PointToScreen(pos)); }
        void IDXDropDownControl.Hide() { HidePopup(); }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
