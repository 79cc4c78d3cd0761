// Stand-in for the GIS SDK's network-class layer (a group of the network's node and edge layers).
namespace RalteTec.GeoMap
{
    public class NetClsLayer : GroupLayer
    {
    }
}
