// Stand-in for the GIS SDK's value types of a network weight.
namespace RalteTec.GeoDataBase.Net
{
    public enum WgtDataType
    {
        Integer = 0,
        Float = 1,
        Double = 2
    }
}
