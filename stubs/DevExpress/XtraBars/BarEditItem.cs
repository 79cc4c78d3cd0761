// Stands in for DevExpress.XtraBars.BarEditItem on WinForms: an editor (made from its Edit repository item) on a bar.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class BarEditItem : BarItem
    {
        readonly List<Control> editors = new List<Control>();
        object editValue;
        bool updating;

        public RepositoryItem Edit { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                updating = true;
                editors.RemoveAll(c => c.IsDisposed);
                foreach (Control c in editors) RepositoryItem.SetEditValue(c, value);
                updating = false;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        protected override ToolStripItem Create(BarItemLink link, bool inMenu, bool onStatusBar)
        {
            Control editor = Edit?.CreateEditor() ?? new TextEdit();
            editor.Width = Width > 0 ? Width : 100;
            RepositoryItem.SetEditValue(editor, editValue);
            EventHandler changed = (s, e) => { if (!updating) EditValue = RepositoryItem.GetEditValue(editor); };
            if (editor is BaseEdit b) b.EditValueChanged += changed;
            else if (editor is CheckEdit c) c.EditValueChanged += changed;
            editors.Add(editor);
            return new ToolStripControlHost(editor);
        }
    }
}
