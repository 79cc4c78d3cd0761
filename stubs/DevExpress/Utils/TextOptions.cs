// Stands in for DevExpress.Utils.TextOptions on WinForms: text alignment of an appearance.
namespace DevExpress.Utils
{
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }
}
