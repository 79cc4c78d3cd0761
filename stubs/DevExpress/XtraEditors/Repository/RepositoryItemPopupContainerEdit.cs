// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit on WinForms: the settings of a PopupContainerEdit.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        public PopupContainerControl PopupControl { get; set; }
        public bool CloseOnLostFocus { get; set; } = true;
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool ShowPopupCloseButton { get; set; }
        public bool PopupSizeable { get; set; }
        public Size PopupFormSize { get; set; }

        public event CloseUpEventHandler CloseUp;
        public event CancelEventHandler QueryPopUp;
        internal void RaiseCloseUp(object sender, CloseUpEventArgs e) { CloseUp?.Invoke(sender, e); }
        internal void RaiseQueryPopUp(object sender, CancelEventArgs e) { QueryPopUp?.Invoke(sender, e); }

        internal override Control CreateEditor() { return new PopupContainerEdit(this); }
    }
}
