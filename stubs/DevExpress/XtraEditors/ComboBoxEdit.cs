// Stands in for DevExpress.XtraEditors.ComboBoxEdit on WinForms: a ComboBox whose selected item (or typed text) is the edit value.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ButtonEdit
    {
        public ComboBoxEdit() { }
        internal ComboBoxEdit(RepositoryItem item) : base(item) { }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        protected ComboBox Combo { get { return (ComboBox)Inner; } }
        protected override int OwnButtons { get { return 1; } }

        protected override Control CreateInner()
        {
            ComboBox combo = new ComboBox();
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (OnInnerChanged()) OnSelectedIndexChanged(e);
            };
            combo.TextChanged += (s, e) =>
            {
                if (combo.DropDownStyle == ComboBoxStyle.DropDown && combo.SelectedIndex < 0) OnInnerChanged();
                OnTextChanged(e);
            };
            combo.DropDown += (s, e) =>
            {
                CancelEventArgs q = new CancelEventArgs();
                QueryPopUp?.Invoke(this, q);
                Properties.RaiseQueryPopUp(this, q);
                if (q.Cancel) BeginInvoke(new MethodInvoker(() => combo.DroppedDown = false));
            };
            return combo;
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            ComboBox combo = Combo;
            combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            combo.Enabled = !Properties.ReadOnly;
            combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            bool same = combo.Items.Count == Properties.Items.Count;
            for (int i = 0; same && i < combo.Items.Count; i++) same = ReferenceEquals(combo.Items[i], Properties.Items[i]);
            if (same) return;
            Updating = true;
            try
            {
                combo.Items.Clear();
                foreach (object o in Properties.Items) combo.Items.Add(o);
                WriteInner(EditValue);
            }
            finally { Updating = false; }
        }

        protected override object ReadInner()
        {
            ComboBox combo = Combo;
            if (combo.SelectedIndex >= 0) return combo.SelectedItem;
            return combo.DropDownStyle == ComboBoxStyle.DropDown ? combo.Text : null;
        }

        protected override void WriteInner(object value)
        {
            ComboBox combo = Combo;
            int index = value == null ? -1 : combo.Items.IndexOf(value);
            if (index < 0 && value != null)
                for (int i = 0; i < combo.Items.Count && index < 0; i++)
                    if (Equals(combo.Items[i]?.ToString(), value.ToString())) index = i;
            if (combo.SelectedIndex != index) combo.SelectedIndex = index;
            if (index < 0 && combo.DropDownStyle == ComboBoxStyle.DropDown) combo.Text = value?.ToString() ?? string.Empty;
        }

        public int SelectedIndex
        {
            get { return Combo.SelectedIndex; }
            set
            {
                if (value >= Combo.Items.Count) value = -1;
                EditValue = value < 0 ? null : Combo.Items[value];
                if (Combo.SelectedIndex != value) Combo.SelectedIndex = value;
            }
        }

        public object SelectedItem
        {
            get { return Combo.SelectedItem; }
            set { EditValue = value; }
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public event CancelEventHandler QueryPopUp;

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, e);
            Properties.RaiseSelectedIndexChanged(this, e);
            SelectedValueChanged?.Invoke(this, e);
        }
    }
}
