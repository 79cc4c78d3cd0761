// Stand-in for the GIS SDK's color select user control.
namespace RalteTec.UI.Controls
{
    public class ColorSelectUserControl : System.Windows.Forms.UserControl
    {
        public event ColorChangedHandler SelectColorChangedEvent;
        public void Init(RalteTec.GeoMap.ColorLibrary colorLibrary, object arg2)
        {
        }
        public int SelectColorNumber { get; set; }
    }
}
