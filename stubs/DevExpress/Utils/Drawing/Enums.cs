// Stands in for the DevExpress.Utils.Drawing enumerations on WinForms.
namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { Default, ZoomInside }
    public enum ObjectState { Normal, Hot, Pressed }
}
