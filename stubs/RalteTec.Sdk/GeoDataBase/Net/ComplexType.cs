// Stand-in for the GIS SDK's ways a class takes part in a network.
namespace RalteTec.GeoDataBase.Net
{
    public enum ComplexType
    {
        Edge = 0,
        Point = 1
    }
}
