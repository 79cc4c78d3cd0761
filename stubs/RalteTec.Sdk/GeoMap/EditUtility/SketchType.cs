// Stand-in for the GIS SDK's sketch type.
namespace RalteTec.GeoMap.EditUtility
{
    public enum SketchType
    {
        E_NULL,
    }
}
