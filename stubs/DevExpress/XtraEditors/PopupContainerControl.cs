// Stands in for DevExpress.XtraEditors.PopupContainerControl on WinForms: the panel a PopupContainerEdit shows as its drop-down.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class PopupContainerControl : Panel, ISupportInitialize
    {
        public PopupContainerEdit OwnerEdit { get; internal set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
