// Stands in for DevExpress.XtraBars.Ribbon.ViewInfo.RibbonHitInfo on WinForms: the gallery item under a point.
namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    public class RibbonHitInfo
    {
        internal RibbonHitInfo(GalleryItem item) { GalleryItem = item; }

        public GalleryItem GalleryItem { get; }
    }
}
