// Stand-in for the GIS SDK's relation mapping kinds (simple or composite).
namespace RalteTec.GeoDataBase
{
    public enum RelCardType
    {
        Simple = 0,
        Composite = 1
    }
}
