// Stand-in for the GIS SDK's roles a field plays in a network class.
namespace RalteTec.GeoDataBase.Net
{
    public enum FieldFunctionType
    {
        EdgeStartPointIDFieldName = 0,
        EdgeEndPointIDFieldName = 1,
        EdgeWeightFieldName = 2
    }
}
