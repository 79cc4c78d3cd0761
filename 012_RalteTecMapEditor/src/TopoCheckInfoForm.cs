namespace RalteTec.MapEditor
{
    public class TopoCheckInfoForm : DevExpress.XtraEditors.XtraForm
    {
        public void SetListViewItem(System.Collections.Generic.List<RalteTec.GISControl.IATool.TopoErrorInfo> errorInfos, RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.MapLayer mapLayer, RalteTec.GeoDataBase.SFeatureCls sfcls)
        {
        }
    }
}
