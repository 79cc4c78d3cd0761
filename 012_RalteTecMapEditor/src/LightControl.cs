namespace RalteTec.MapEditor
{
    public class LightControl : DevExpress.XtraEditors.XtraUserControl
    {
        public event System.EventHandler ColorChanged;
        public void GetHSL(out int h, out int s, out int l)
        {
            h = default;
            s = default;
            l = default;
        }
        public void SetHSL(int h, int s, int l)
        {
        }
    }
}
