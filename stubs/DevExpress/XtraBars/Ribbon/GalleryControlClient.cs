// Stands in for DevExpress.XtraBars.Ribbon.GalleryControlClient on WinForms: the client area of a GalleryControl.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryControlClient : Control
    {
        public GalleryControl GalleryControl { get; set; }
    }
}
