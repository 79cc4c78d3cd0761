// Stands in for DevExpress.XtraEditors.PopupContainerControl on WinForms: the panel a PopupContainerEdit shows as its drop-down.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class PopupContainerControl : Panel, ISupportInitialize
    {
        // Hidden where it is placed; its edit shows it in the drop-down.
        public PopupContainerControl() { Visible = false; }

        public PopupContainerEdit OwnerEdit { get; internal set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
