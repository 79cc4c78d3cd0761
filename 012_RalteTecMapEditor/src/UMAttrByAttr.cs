namespace RalteTec.MapEditor
{
    public class UMAttrByAttr
    {
        public UMAttrByAttr(RalteTec.PluginEngine.IApplication app, RalteTec.GeoMap.VectorLayer vectorLayer)
        {
        }
        public void ShowDialog()
        {
        }
        public UMAttrByAttr(RalteTec.PluginEngine.IApplication app, RalteTec.Scene3D.ModelLayer modelLayer)
        {
        }
    }
}
