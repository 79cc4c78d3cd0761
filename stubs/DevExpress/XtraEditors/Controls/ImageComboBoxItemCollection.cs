// Stands in for DevExpress.XtraEditors.Controls.ImageComboBoxItemCollection on WinForms: the items of an image combo box.
namespace DevExpress.XtraEditors.Controls
{
    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index]
        {
            get { return (ImageComboBoxItem)base[index]; }
            set { base[index] = value; }
        }

        public void AddRange(ImageComboBoxItem[] items) { base.AddRange(items); }

        // The item whose Value equals the given value, or null.
        public ImageComboBoxItem GetItem(object value)
        {
            foreach (ImageComboBoxItem item in this)
                if (Equals(item.Value, value)) return item;
            return null;
        }
    }
}
