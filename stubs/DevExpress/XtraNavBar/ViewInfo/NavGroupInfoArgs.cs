// Stands in for DevExpress.XtraNavBar.ViewInfo.NavGroupInfoArgs on WinForms: drawing information of a group caption.
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class NavGroupInfoArgs : ObjectInfoArgs
    {
        internal NavGroupInfoArgs(NavBarGroup group) { Group = group; }

        public NavBarGroup Group { get; }
    }
}
