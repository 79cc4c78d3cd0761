// Stand-in for the GIS SDK's decoration param control.
namespace RalteTec.GeoMap
{
    public class DecorationParamControl : System.Windows.Forms.UserControl
    {
        public object Decoration { get; set; }
    }
}
