// Stand-in for the GIS SDK's tool state changed handler.
namespace RalteTec.GISControl
{
    public delegate void ToolStateChangedHandler(object sender, object e);
}
