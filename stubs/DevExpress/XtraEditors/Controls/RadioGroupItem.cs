// Stands in for DevExpress.XtraEditors.Controls.RadioGroupItem on WinForms: a value and the caption of its radio button.
namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }

        public object Value { get; set; }
        public string Description { get; set; }
    }
}
