// Stands in for DevExpress.XtraEditors.PopupContainerEdit on WinForms: a ButtonEdit whose button drops down a PopupContainerControl.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupContainerEdit : ButtonEdit
    {
        PopupDropDown dropDown;

        public PopupContainerEdit() { }
        internal PopupContainerEdit(RepositoryItem item) : base(item) { }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupContainerEdit(); }
        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }
        // Given no buttons, it shows the drop-down button.
        protected override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Combo; } }

        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            base.OnButtonClick(e);
            // The button opens the drop-down, and closes it again when it is open.
            if (e.Button.Kind == ButtonPredefines.Combo || e.Button.Kind == ButtonPredefines.DropDown)
            {
                if (dropDown != null && dropDown.Visible) ClosePopup();
                else ShowPopup();
            }
        }

        void ShowPopup()
        {
            PopupContainerControl popup = Properties.PopupControl;
            if (popup == null) return;
            CancelEventArgs q = new CancelEventArgs();
            Properties.RaiseQueryPopUp(this, q);
            if (q.Cancel) return;
            popup.OwnerEdit = this;
            popup.Parent?.Controls.Remove(popup);
            popup.Visible = true;
            dropDown = new PopupDropDown { AutoClose = Properties.CloseOnOuterMouseClick };
            dropDown.Items.Add(new ToolStripControlHost(popup) { AutoSize = false, Size = popup.Size });
            dropDown.Closed += (s, e) =>
            {
                CloseUpEventArgs c = new CloseUpEventArgs(EditValue);
                Properties.RaiseCloseUp(this, c);
                EditValue = c.Value;
            };
            dropDown.Show(this, 0, Height);
        }

        public void ClosePopup() { dropDown?.Dismiss(); }

        // Mono's drop-down, once shown, takes every key until it is dismissed (as by Escape or a click outside it): Close alone
        // left it the keyboard's, hidden. Dismissed, the keys go back to the form that holds the box.
        internal class PopupDropDown : ToolStripDropDown
        {
            internal void Dismiss()
            {
                ProcessDialogKey(Keys.Escape);
                Close();
            }
        }
    }
}
