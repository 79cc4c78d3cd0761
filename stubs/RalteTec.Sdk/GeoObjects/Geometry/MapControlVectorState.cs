// Stand-in for the GIS SDK's map control vector state.
namespace RalteTec.GeoObjects.Geometry
{
    public enum MapControlVectorState
    {
        Clear,
        InputGCP,
        UpdateGCP,
        UpdateGCPEx,
    }
}
