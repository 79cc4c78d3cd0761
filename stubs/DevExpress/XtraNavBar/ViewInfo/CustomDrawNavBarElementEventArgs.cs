// Stands in for DevExpress.XtraNavBar.ViewInfo.CustomDrawNavBarElementEventArgs (and its handler delegate) on WinForms.
using System;
using System.Drawing;

namespace DevExpress.XtraNavBar.ViewInfo
{
    public delegate void CustomDrawNavBarElementEventHandler(object sender, CustomDrawNavBarElementEventArgs e);

    public class CustomDrawNavBarElementEventArgs : EventArgs
    {
        public CustomDrawNavBarElementEventArgs(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; set; }
        public DevExpress.Utils.Drawing.ObjectInfoArgs ObjectInfo { get; set; }
        public Rectangle RealBounds { get; set; }
        public DevExpress.Utils.AppearanceObject Appearance { get; set; }
        public bool Handled { get; set; }
    }
}
