// Stand-in for the GIS SDK's decoration event handle.
namespace RalteTec.UI.Controls
{
    public delegate void DecorationEventHandle(object sender, RalteTec.GeoMap.Decoration decoration);
}
