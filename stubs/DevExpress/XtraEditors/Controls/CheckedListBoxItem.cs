// Stands in for DevExpress.XtraEditors.Controls.CheckedListBoxItem on WinForms: a value (with a description) and its check state.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public class CheckedListBoxItem
    {
        CheckState checkState;

        internal CheckedListBoxItem(object value, string description, CheckState state)
        {
            Value = value;
            Description = description;
            checkState = state;
        }

        // The list that shows the item, which holds its check state while it is shown.
        internal CheckedListBox Owner;

        public object Value { get; }
        public string Description { get; }

        public CheckState CheckState
        {
            get { int i = Owner == null ? -1 : Owner.Items.IndexOf(this); return i >= 0 ? Owner.GetItemCheckState(i) : checkState; }
            set { checkState = value; int i = Owner == null ? -1 : Owner.Items.IndexOf(this); if (i >= 0) Owner.SetItemCheckState(i, value); }
        }

        public override string ToString() { return Description ?? Value?.ToString(); }
    }
}
