// Stand-in for the GIS SDK's color select user control.
namespace RalteTec.UI.Controls
{
    public class ColorSelectUserControl : System.Windows.Forms.UserControl
    {
        public event ColorChangedHandler SelectColorChangedEvent;
        /// <summary>The colour library the numbers refer to.</summary>
        public RalteTec.GeoMap.ColorLibrary ColorLibrary { get; private set; }

        public void Init(RalteTec.GeoMap.ColorLibrary colorLibrary, object arg2)
        {
            ColorLibrary = colorLibrary;
        }
        public int SelectColorNumber { get; set; }
    }
}
