// Stand-in for the GIS SDK's class item type.
namespace RalteTec.GeoMap
{
    public enum ClassItemType
    {
        EClassItemType_Interval,
        EClassItemType_Unique,
    }
}
