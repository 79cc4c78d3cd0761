// Stands in for DevExpress.XtraBars.ItemClickEventArgs (and its handler delegate) on WinForms.
using System;
using System.Drawing;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; set; }
        public BarItemLink Link { get; set; }
    }
}
