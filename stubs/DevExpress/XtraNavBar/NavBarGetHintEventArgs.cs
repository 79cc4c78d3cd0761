// Stands in for DevExpress.XtraNavBar.NavBarGetHintEventArgs (and its handler delegate) on WinForms.
using System;
using System.Drawing;

namespace DevExpress.XtraNavBar
{
    public delegate void NavBarGetHintEventHandler(object sender, NavBarGetHintEventArgs e);

    public class NavBarGetHintEventArgs : EventArgs
    {
        public NavBarGetHintEventArgs(NavBarGroup group) { Group = group; }
        public NavBarGroup Group { get; set; }
        public NavBarItemLink Link { get; set; }
        public string Hint { get; set; }
    }
}
