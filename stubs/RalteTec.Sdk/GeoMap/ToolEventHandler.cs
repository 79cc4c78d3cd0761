// Stand-in for the GIS SDK's tool event handler (tool activated, cancelled, deactivated, view refreshed).
namespace RalteTec.GeoMap
{
    public delegate void ToolEventHandler(object sender, ToolEventArgs e);
}
