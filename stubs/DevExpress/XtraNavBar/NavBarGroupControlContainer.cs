// Stands in for DevExpress.XtraNavBar.NavBarGroupControlContainer on WinForms: the panel of controls a group shows when expanded.
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public class NavBarGroupControlContainer : Panel
    {
    }
}
