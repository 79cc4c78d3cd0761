// Stand-in for the GIS SDK's update data handler.
namespace RalteTec.GeoMap
{
    public delegate void UpdateDataHandler();
}
