// Stands in for the DevExpress.XtraBars.Ribbon.Gallery enumerations on WinForms.
namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum ShowScrollBar { Auto }
    public enum ItemCheckMode { None, SingleCheck, Multiple }
    public enum GalleryScrollMode { Standard, Smooth }
}
