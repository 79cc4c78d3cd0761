// Stands in for DevExpress.XtraEditors.ListBoxControl on WinForms: a ListBox.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class ListBoxControl : BaseListBoxControl, ISupportInitialize
    {
        public ListBoxControl() { IntegralHeight = false; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
