namespace RalteTec.MapEditor
{
    public class ViewOptionForm : DevExpress.XtraEditors.XtraForm
    {
        public ViewOptionForm(RalteTec.GISControl.MapControl mapCtrl)
        {
        }
    }
}
