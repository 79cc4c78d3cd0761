// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemDateEdit on WinForms: the settings of a DateEdit.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        DateTime minValue = DateTimePicker.MinimumDateTime, maxValue = DateTimePicker.MaximumDateTime;

        public DateTime MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
        public DateTime MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();

        internal override Control CreateEditor() { return new DateEdit(this); }
    }
}
