// Stand-in for the GIS SDK's kinds of attribute domain.
namespace RalteTec.GeoDataBase
{
    public enum DomainType
    {
        DMT_RANGE = 0,
        DMT_CODE = 1
    }
}
