// Stands in for DevExpress.XtraEditors.Controls.EditorButtonCollection on WinForms: the buttons of a ButtonEdit.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButtonCollection : Collection<EditorButton>
    {
        internal event EventHandler Changed;

        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton b in buttons) Items.Add(Attach(b));
            OnChanged();
        }

        EditorButton Attach(EditorButton b) { b.Collection = this; return b; }

        protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, Attach(item)); OnChanged(); }
        protected override void SetItem(int index, EditorButton item) { base.SetItem(index, Attach(item)); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
    }
}
