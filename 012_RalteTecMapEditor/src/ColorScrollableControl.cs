namespace RalteTec.MapEditor
{
    public class ColorScrollableControl : DevExpress.XtraEditors.XtraUserControl
    {
        public event RalteTec.Desktop.UI.Controls.ColorChangedHandler ColorChangedOnClick;
        public void Init(RalteTec.GeoMap.ColorLibrary colorLibrary, object arg2)
        {
        }
        public int SelectColorNumber { get; set; }
    }
}
