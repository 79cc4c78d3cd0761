// Stands in for the DevExpress.XtraBars.Ribbon enumerations on WinForms.
namespace DevExpress.XtraBars.Ribbon
{
    public enum GalleryItemGroupCaptionAlignment { Left, Bottom, Far }
}
