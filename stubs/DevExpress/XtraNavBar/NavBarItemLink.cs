// Stands in for DevExpress.XtraNavBar.NavBarItemLink on WinForms: an item shown in a group.
namespace DevExpress.XtraNavBar
{
    public class NavBarItemLink
    {
        internal NavBarItemLink(NavBarItem item, NavBarGroup group) { Item = item; Group = group; }

        public NavBarItem Item { get; }
        public NavBarGroup Group { get; }
        public string ItemName { get { return Item.Name; } }
    }
}
