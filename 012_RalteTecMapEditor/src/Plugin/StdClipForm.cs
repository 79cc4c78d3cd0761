namespace RalteTec.MapEditor.Plugin
{
    public class StdClipForm : DevExpress.XtraEditors.XtraForm
    {
        public StdClipForm(RalteTec.GISControl.MapControl mapControl)
        {
        }
    }
}
