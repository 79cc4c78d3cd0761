// Stand-in for the GIS SDK's units of database file growth.
namespace RalteTec.GeoDataBase
{
    public enum FileExtendUnit
    {
        EXTEND_UNIT_KILO = 0,
        EXTEND_UNIT_MEGA = 1
    }
}
