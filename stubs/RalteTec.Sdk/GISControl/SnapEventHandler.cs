// Stand-in for the GIS SDK's snap event handler.
namespace RalteTec.GISControl
{
    public delegate void SnapEventHandler(object sender, SnapEventArgs e);
}
