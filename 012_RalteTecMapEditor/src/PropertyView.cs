namespace RalteTec.MapEditor
{
    public class PropertyView : DevExpress.XtraEditors.XtraUserControl
    {
        public PropertyView(RalteTec.PluginEngine.IApplication hook)
        {
        }
        public void BrowseProperty(RalteTec.GeoMap.DocumentItem item, RalteTec.GeoDataBase.RecordSet set)
        {
        }
        public void CloseBrowseProperty()
        {
        }
        public void GetDataInAttControl(ref RalteTec.GeoDataBase.IVectorCls vc1, ref RalteTec.GeoDataBase.RecordSet r1)
        {
        }
        public void SetDataToAttControl(RalteTec.GeoDataBase.IVectorCls attCls, RalteTec.GeoDataBase.RecordSet attSet)
        {
        }
        public RalteTec.Scene3D.G3DLayer Current3DLayer { get; set; }
        public RalteTec.GeoMap.MapLayer CurrentMapLayer { get; set; }
        public System.IntPtr ParentLayerHandle { get; set; }
    }
}
