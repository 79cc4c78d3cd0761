// Stand-in for the GIS SDK's style lib selector form.
namespace RalteTec.Desktop.UI.Controls
{
    public class StyleLibSelectorForm : DevExpress.XtraEditors.XtraForm
    {
        public StyleLibSelectorForm(RalteTec.GeoMap.StyleElementType eT_LegendBoard, System.Collections.Generic.List<RalteTec.GeoMap.SystemLibrary> items, object arg3, int arg4, bool arg5)
        {
        }
        public void SetEnabledEdit(bool arg1)
        {
        }
        public int InitStyleNo { get; set; }
        public System.Guid InitSystemLib { get; set; }
        public object Style { get; set; }
        public int StyleNo { get; set; }
        public StyleLibSelectorForm()
        {
        }
        public void GetInfo(out RalteTec.GeoMap.Style style, out System.Guid guidSys)
        {
            style = default;
            guidSys = default;
        }
        public void InitForm(RalteTec.GeoMap.StyleElementType gridSty, System.Collections.Generic.List<RalteTec.GeoMap.SystemLibrary> gridLyt, RalteTec.GeoMap.GridStyle initGridStyle, int arg4, bool arg5)
        {
        }
        public void InitForm(RalteTec.GeoMap.StyleElementType eSymbol, System.Collections.Generic.List<RalteTec.GeoMap.SystemLibrary> sysLibList, object arg3)
        {
        }
    }
}
