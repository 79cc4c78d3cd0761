// Stands in for DevExpress.XtraEditors.XtraScrollEventArgs on WinForms: the data of a scroll of an XtraScrollableControl.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraScrollEventArgs : ScrollEventArgs
    {
        public XtraScrollEventArgs(ScrollEventType type, int newValue) : base(type, newValue) { }
    }
}
