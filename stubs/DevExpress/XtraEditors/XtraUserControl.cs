// Stands in for DevExpress.XtraEditors.XtraUserControl on WinForms: a UserControl.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
    }
}
