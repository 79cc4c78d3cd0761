// Stands in for DevExpress.XtraEditors.ImageComboBoxEdit on WinForms: a combo box of ImageComboBoxItems whose Value is the edit value.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit() { }
        internal ImageComboBoxEdit(RepositoryItem item) : base(item) { }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }

        protected override object ReadInner() { return (Combo.SelectedItem as ImageComboBoxItem)?.Value; }

        protected override void WriteInner(object value)
        {
            ImageComboBoxItem item = Properties.Items.GetItem(value);
            int index = item == null ? -1 : Combo.Items.IndexOf(item);
            if (Combo.SelectedIndex != index) Combo.SelectedIndex = index;
        }

        public new int SelectedIndex
        {
            get { return Combo.SelectedIndex; }
            // As a pick in the list: the edit value is taken before SelectedIndexChanged is raised.
            set { Combo.SelectedIndex = value >= 0 && value < Properties.Items.Count ? value : -1; }
        }

        public new ImageComboBoxItem SelectedItem
        {
            get { return Combo.SelectedItem as ImageComboBoxItem; }
            set { EditValue = value?.Value; }
        }
    }
}
