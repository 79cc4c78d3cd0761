// Stands in for DevExpress.XtraEditors.BaseListBoxControl on WinForms: the ListBox the list box controls derive from (its SelectedIndexCollection is the ListBox one).
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class BaseListBoxControl : ListBox
    {
    }
}
