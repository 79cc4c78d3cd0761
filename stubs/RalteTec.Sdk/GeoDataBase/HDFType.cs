// Stand-in for the GIS SDK's kinds of file a database is stored in.
namespace RalteTec.GeoDataBase
{
    public enum HDFType
    {
        MDB = 0,
        Log = 1,
        JournalDB = 2
    }
}
