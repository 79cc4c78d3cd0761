// Stand-in for the GIS SDK's style lib manager form.
namespace RalteTec.Desktop.UI.Controls
{
    public class StyleLibManagerForm : DevExpress.XtraEditors.XtraForm
    {
        public RalteTec.GeoMap.StyleElementType InitStyleType { get; set; }
        public RalteTec.GeoMap.SystemLibrary InitSystemLib { get; set; }
    }
}
