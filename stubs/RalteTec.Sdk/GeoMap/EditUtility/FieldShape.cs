// Stand-in for the GIS SDK's field shape.
namespace RalteTec.GeoMap.EditUtility
{
    public enum FieldShape
    {
        List,
    }
}
