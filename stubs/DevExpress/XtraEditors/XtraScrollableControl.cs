// Stands in for DevExpress.XtraEditors.XtraScrollableControl on WinForms: a scrolling panel.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }
}
