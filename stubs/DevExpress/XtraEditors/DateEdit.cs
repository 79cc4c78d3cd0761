// Stands in for DevExpress.XtraEditors.DateEdit on WinForms: a DateTimePicker whose date is the edit value.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class DateEdit : ButtonEdit
    {
        public DateEdit() { }
        internal DateEdit(RepositoryItem item) : base(item) { }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        protected DateTimePicker Picker { get { return (DateTimePicker)Inner; } }
        protected override int OwnButtons { get { return 1; } }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            Picker.MinDate = Properties.MinValue;
            Picker.MaxDate = Properties.MaxValue;
            Picker.Enabled = !Properties.ReadOnly;
        }

        protected override Control CreateInner()
        {
            DateTimePicker picker = new DateTimePicker();
            picker.ValueChanged += (s, e) => OnInnerChanged();
            return picker;
        }

        protected override object Normalize(object value) { return value == null || value is DBNull ? null : (object)Convert.ToDateTime(value); }
        protected override object ReadInner() { return Picker.Value; }
        protected override void WriteInner(object value) { if (value != null) Picker.Value = (DateTime)value; }

        public DateTime DateTime
        {
            get { return EditValue == null ? DateTime.MinValue : (DateTime)EditValue; }
            set { EditValue = value; }
        }
    }
}
