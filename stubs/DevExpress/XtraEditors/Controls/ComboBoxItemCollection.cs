// Stands in for DevExpress.XtraEditors.Controls.ComboBoxItemCollection on WinForms: the items of a combo box.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : Collection<object>
    {
        int updating;
        internal event EventHandler Changed;

        internal void OnChanged() { if (updating == 0) Changed?.Invoke(this, EventArgs.Empty); }

        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (--updating == 0) OnChanged(); }

        public new int Add(object item)
        {
            base.Add(item);
            return Count - 1;
        }

        public void AddRange(System.Collections.ICollection items)
        {
            foreach (object o in items) Items.Add(o);
            OnChanged();
        }

        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); OnChanged(); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
    }
}
