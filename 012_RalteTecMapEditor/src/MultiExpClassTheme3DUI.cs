namespace RalteTec.MapEditor
{
    public class MultiExpClassTheme3DUI : DevExpress.XtraEditors.XtraUserControl
    {
        public MultiExpClassTheme3DUI(RalteTec.PluginEngine.IApplication app)
        {
        }
        public void Apply()
        {
        }
        public void DisplayTheme3DInfo(RalteTec.Scene3D.Vector3DLayer layer3D, RalteTec.Scene3D.Theme3D theme3D, int themeInfoIndex)
        {
        }
        public void SetRTRefresh(bool @checked)
        {
        }
    }
}
