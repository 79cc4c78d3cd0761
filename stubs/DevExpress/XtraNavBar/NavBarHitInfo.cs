// Stands in for DevExpress.XtraNavBar.NavBarHitInfo on WinForms: what lies under a point of a NavBarControl.
namespace DevExpress.XtraNavBar
{
    public class NavBarHitInfo
    {
        public NavBarGroup Group { get; internal set; }
        public NavBarItemLink Link { get; internal set; }
        public bool InLink { get { return Link != null; } }
        public bool InGroupCaption { get; internal set; }
        public bool InGroupButton { get; internal set; }
    }
}
