namespace RalteTec.MapEditor
{
    public class SelectLayerForm : DevExpress.XtraEditors.XtraForm
    {
        public SelectLayerForm(System.Collections.Generic.List<RalteTec.GeoMap.MapLayer> layers)
        {
        }
        public RalteTec.GeoMap.MapLayer Layer { get; set; }
    }
}
