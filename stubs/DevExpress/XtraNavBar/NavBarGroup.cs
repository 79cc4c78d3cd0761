// Stands in for DevExpress.XtraNavBar.NavBarGroup on WinForms: a group of a NavBarControl: a caption over links or over a control container.
using System.ComponentModel;

namespace DevExpress.XtraNavBar
{
    public class NavBarGroup : Component
    {
        bool expanded, visible = true;
        string caption;
        int groupClientHeight = 100;

        public NavBarGroup() { ItemLinks = new NavLinkCollection(this); }

        internal NavBarControl NavBar { get; set; }
        internal void Changed() { NavBar?.LayoutGroups(); }

        public NavLinkCollection ItemLinks { get; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }
        public int GroupClientHeight { get { return groupClientHeight; } set { groupClientHeight = value; Changed(); } }
        public NavBarGroupControlContainer ControlContainer { get; set; }

        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public bool Expanded { get { return expanded; } set { expanded = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }

        public NavBarItemLink AddItem() { return ItemLinks.Add(new NavBarItem()); }
    }
}
