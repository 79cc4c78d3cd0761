namespace RalteTec.MapEditor
{
    public class ModelSymbolInfoUI : DevExpress.XtraEditors.XtraUserControl
    {
        public ModelSymbolInfoUI(RalteTec.GeoMap.PointSymbol3D pointSymbol3D)
        {
        }
    }
}
