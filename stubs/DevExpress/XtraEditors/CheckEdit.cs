// Stands in for DevExpress.XtraEditors.CheckEdit on WinForms: a CheckBox whose Checked state is the edit value.
using System;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Check edits with the same RadioGroupIndex in one container act as radio buttons.
    public class CheckEdit : CheckBox
    {
        readonly RepositoryItemCheckEdit properties;
        ToolTip tip;
        string toolTip;
        bool quiet;

        public CheckEdit() : this(null) { }

        internal CheckEdit(RepositoryItemCheckEdit item)
        {
            properties = item ?? new RepositoryItemCheckEdit();
            if (item == null) properties.OwnerEdit = this;
            AutoCheck = false;
        }

        public RepositoryItemCheckEdit Properties { get { return properties; } }

        bool InRadioGroup { get { return properties.RadioGroupIndex >= 0; } }

        protected override void OnClick(EventArgs e)
        {
            if (!properties.ReadOnly && !(InRadioGroup && Checked))
            {
                ChangingEventArgs c = new ChangingEventArgs(Checked, !Checked);
                EditValueChanging?.Invoke(this, c);
                properties.RaiseEditValueChanging(this, c);
                if (!c.Cancel) Checked = !Checked;
            }
            base.OnClick(e);
        }

        // Shows a grid cell's value without raising the change events, as the grid's in-place check editor.
        internal void Show(object value)
        {
            quiet = true;
            try { EditValue = value; }
            finally { quiet = false; }
        }

        // A tick by the user (a click on the cell of a grid's check column).
        internal void Toggle() { OnClick(EventArgs.Empty); }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (quiet) return;
            if (Checked && InRadioGroup && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is CheckEdit other && other.properties.RadioGroupIndex == properties.RadioGroupIndex)
                        other.Checked = false;
            base.OnCheckedChanged(e);
            properties.RaiseCheckedChanged(this, e);
            EditValueChanged?.Invoke(this, e);
            properties.RaiseEditValueChanged(this, e);
        }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value is bool b ? b : value != null && !(value is DBNull) && Convert.ToBoolean(value); }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public IDXMenuManager MenuManager { get; set; }
        public string ToolTipTitle { get; set; }

        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value;
                if (tip == null) tip = new ToolTip();
                tip.ToolTipTitle = ToolTipTitle;
                tip.SetToolTip(this, value);
            }
        }
    }
}
