// Stand-in for the GIS SDK's snap event args.
namespace RalteTec.GISControl
{
    public class SnapEventArgs : System.EventArgs
    {
        public int SnapType { get; set; }
    }
}
