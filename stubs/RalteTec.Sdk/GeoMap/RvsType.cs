// Stand-in for the GIS SDK's rvs type.
namespace RalteTec.GeoMap
{
    public enum RvsType
    {
        Conner,
        Mid,
        Out,
    }
}
