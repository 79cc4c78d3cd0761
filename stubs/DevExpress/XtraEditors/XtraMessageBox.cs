// Stands in for DevExpress.XtraEditors.XtraMessageBox on WinForms: shows a MessageBox and returns the button pressed.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
    }
}
