// Stand-in for the GIS SDK's ways a database file grows (by a fixed size or by a percentage).
namespace RalteTec.GeoDataBase
{
    public enum FileExtendMode
    {
        EXTEND_BYSIZE = 0,
        EXTEND_BYPERCENT = 1
    }
}
