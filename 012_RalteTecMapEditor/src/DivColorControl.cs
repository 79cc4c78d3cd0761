namespace RalteTec.MapEditor
{
    public class DivColorControl : DevExpress.XtraEditors.XtraUserControl
    {
        public event System.EventHandler ValueChanged;
        public System.Drawing.Color DisplayColor { get; set; }
        public string Title { get; set; }
        public int Value { get; set; }
    }
}
