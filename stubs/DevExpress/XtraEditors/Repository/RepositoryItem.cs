// Stands in for DevExpress.XtraEditors.Repository.RepositoryItem on WinForms: the settings (Properties) an editor reads.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        AppearanceObject appearance;
        ContextMenuStrip contextMenuStrip;

        // The editor these settings belong to (null for items used by grids, trees and bars).
        internal Control OwnerEdit;

        // Raised when a setting that the owning editor shows has changed.
        internal event EventHandler PropertiesChanged;
        protected void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public int BestFitWidth { get; set; } = -1;
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public bool AllowFocused { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public string NullText { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();

        public AppearanceObject Appearance
        {
            get { return appearance ?? (appearance = new AppearanceObject(OwnerEdit)); }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public ContextMenuStrip ContextMenuStrip
        {
            get { return contextMenuStrip; }
            set { contextMenuStrip = value; if (OwnerEdit != null) OwnerEdit.ContextMenuStrip = value; }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Leave;
        public event CancelEventHandler Validating;

        internal void RaiseEditValueChanged(object sender, EventArgs e) { EditValueChanged?.Invoke(sender, e); }
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { EditValueChanging?.Invoke(sender, e); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { KeyPress?.Invoke(sender, e); }
        internal void RaiseLeave(object sender, EventArgs e) { Leave?.Invoke(sender, e); }
        internal void RaiseValidating(object sender, CancelEventArgs e) { Validating?.Invoke(sender, e); }

        public void BeginInit() { }
        public void EndInit() { OnPropertiesChanged(); }

        // A new editor that edits with these settings (used by grids, trees and bars for in-place editing).
        internal virtual Control CreateEditor() { return null; }

        // The edit value of an editor made by CreateEditor.
        internal static object GetEditValue(Control editor)
        {
            if (editor is BaseEdit b) return b.EditValue;
            if (editor is CheckEdit c) return c.EditValue;
            return (editor as PictureEdit)?.EditValue;
        }

        internal static void SetEditValue(Control editor, object value)
        {
            if (editor is BaseEdit b) b.EditValue = value;
            else if (editor is CheckEdit c) c.EditValue = value;
            else if (editor is PictureEdit p) p.EditValue = value;
        }
    }
}
