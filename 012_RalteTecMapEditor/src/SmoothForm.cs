namespace RalteTec.MapEditor
{
    public class SmoothForm : DevExpress.XtraEditors.XtraForm
    {
        public SmoothForm(RalteTec.GISControl.MapControl m_control, bool arg2)
        {
        }
        public SmoothForm(RalteTec.GISControl.MapControl mapCtrl)
        {
        }
        public double Radius { get; set; }
        public RalteTec.GISControl.IATool.SmoothMode SmoothMode { get; set; }
        public bool SmoothMutual { get; set; }
    }
}
