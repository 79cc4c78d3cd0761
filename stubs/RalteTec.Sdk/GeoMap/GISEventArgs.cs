// Stand-in for the GIS SDK's gisevent args.
namespace RalteTec.GeoMap
{
    public class GISEventArgs : System.EventArgs
    {
    }
}
