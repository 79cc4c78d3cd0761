// Stands in for DevExpress.XtraEditors.SplitterControl on WinForms: a Splitter.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SplitterControl : Splitter
    {
    }
}
