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
        DevExpress.XtraEditors.PopupContainerEdit.PopupDropDown dropDown;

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
            dropDown = new DevExpress.XtraEditors.PopupContainerEdit.PopupDropDown();
            dropDown.Items.Add(new ToolStripControlHost(this) { AutoSize = false, Size = Size });
            dropDown.Show(point);
        }

        // Closed as Escape closes it, so the form takes the keys again.
        void HidePopup() { dropDown?.Dismiss(); }

        void IDXDropDownControl.Show(IDXMenuManager manager, Control control, Point pos) { ShowPopup(control.PointToScreen(pos)); }
        void IDXDropDownControl.Hide() { HidePopup(); }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
