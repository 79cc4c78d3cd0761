// Stand-in for the GIS SDK's input ended event handler.
namespace RalteTec.GeoObjects.Geometry
{
    public delegate void InputEndedEventHandler(object sender, System.EventArgs e);
}
