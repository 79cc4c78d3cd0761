// Stands in for DevExpress.XtraEditors.Controls.CheckedListBoxItemCollection on WinForms: the items of a CheckedListBoxControl.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public class CheckedListBoxItemCollection : IEnumerable
    {
        readonly CheckedListBox owner;

        internal CheckedListBoxItemCollection(CheckedListBox owner) { this.owner = owner; }

        CheckedListBox.ObjectCollection Items { get { return owner.Items; } }

        public int Count { get { return Items.Count; } }
        public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)Items[index]; } }

        public int Add(object value) { return Add(new CheckedListBoxItem(value, null, CheckState.Unchecked)); }
        public int Add(object value, bool isChecked) { return Add(new CheckedListBoxItem(value, null, isChecked ? CheckState.Checked : CheckState.Unchecked)); }
        public int Add(object value, string description) { return Add(new CheckedListBoxItem(value, description, CheckState.Unchecked)); }

        int Add(CheckedListBoxItem item)
        {
            CheckState state = item.CheckState;
            item.Owner = owner;
            int i = Items.Add(item);
            owner.SetItemCheckState(i, state);
            return i;
        }

        public void RemoveAt(int index) { Items.RemoveAt(index); }
        public void Clear() { Items.Clear(); }

        // Whether an item, or an item with this value, is in the list.
        public bool Contains(object value) { return this.Cast<CheckedListBoxItem>().Any(i => i == value || Equals(i.Value, value)); }

        public List<object> GetCheckedValues()
        {
            return this.Cast<CheckedListBoxItem>().Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();
        }

        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }
}
