// Stand-in for the GIS SDK's geo info changed event handler.
namespace RalteTec.GeoObjects.Info
{
    public delegate void GeoInfoChangedEventHandler(object sender, System.EventArgs e);
}
