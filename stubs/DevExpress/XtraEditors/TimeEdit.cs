// Stands in for DevExpress.XtraEditors.TimeEdit on WinForms: a DateTimePicker showing the time, whose time is the edit value.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TimeEdit : ButtonEdit
    {
        public TimeEdit() { }
        internal TimeEdit(RepositoryItem item) : base(item) { }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTimeEdit(); }
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }

        DateTimePicker Picker { get { return (DateTimePicker)Inner; } }
        protected override int OwnButtons { get { return 1; } }

        protected override Control CreateInner()
        {
            DateTimePicker picker = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true };
            picker.ValueChanged += (s, e) => OnInnerChanged();
            return picker;
        }

        protected override object Normalize(object value) { return value == null || value is DBNull ? null : (object)Convert.ToDateTime(value); }
        protected override object ReadInner() { return Picker.Value; }
        protected override void WriteInner(object value) { if (value != null) Picker.Value = (DateTime)value; }

        public DateTime Time
        {
            get { return EditValue == null ? DateTime.MinValue : (DateTime)EditValue; }
            set { EditValue = value; }
        }
    }
}
