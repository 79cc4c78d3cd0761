// Stands in for DevExpress.XtraNavBar.NavBarItem on WinForms: a command a NavBarControl shows as links; raises LinkClicked.
using System.Drawing;

namespace DevExpress.XtraNavBar
{
    public class NavBarItem
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Hint { get; set; }
        public Image SmallImage { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;

        public event NavBarLinkEventHandler LinkClicked;
        internal void RaiseLinkClicked(NavBarItemLink link) { LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link)); }
    }
}
