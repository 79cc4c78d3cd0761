// Stands in for DevExpress.XtraNavBar.ViewInfo.CustomDrawObjectEventArgs (and its handler delegate) on WinForms.
using System;
using System.Drawing;

namespace DevExpress.XtraNavBar.ViewInfo
{
    public delegate void CustomDrawObjectEventHandler(object sender, CustomDrawObjectEventArgs e);

    public class CustomDrawObjectEventArgs : EventArgs
    {
        public CustomDrawObjectEventArgs(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; set; }
        public Rectangle RealBounds { get; set; }
        public bool Handled { get; set; }
    }
}
