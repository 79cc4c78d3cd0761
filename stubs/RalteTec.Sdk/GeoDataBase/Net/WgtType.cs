// Stand-in for the GIS SDK's kinds of network weight.
namespace RalteTec.GeoDataBase.Net
{
    public enum WgtType
    {
        Edge = 0,
        Node = 1
    }
}
