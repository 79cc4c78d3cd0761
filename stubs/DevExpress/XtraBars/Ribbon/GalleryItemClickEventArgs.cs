// Stands in for DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs (and its handler delegate) on WinForms.
using System;
using System.Drawing;

namespace DevExpress.XtraBars.Ribbon
{
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item) { Item = item; }
        public GalleryItem Item { get; set; }
    }
}
