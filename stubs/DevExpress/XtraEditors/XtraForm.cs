// Stands in for DevExpress.XtraEditors.XtraForm on WinForms: a Form.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }
}
