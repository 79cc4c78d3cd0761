// Stand-in for the GIS SDK's kinds of database log and logged operation.
namespace RalteTec.GeoDataBase
{
    public enum LogType
    {
        LT_LOGINLOG = 0,
        LT_SYSTEMLOG = 1,
        LT_USERLOG = 2,
        COMMIT = 3,
        LCHECK = 4,
        LEXPORT = 5
    }
}
