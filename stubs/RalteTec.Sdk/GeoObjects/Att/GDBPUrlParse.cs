// Stand-in for the GIS SDK's gdbpurl parse.
namespace RalteTec.GeoObjects.Att
{
    public static class GDBPUrlParse
    {
        public static RalteTec.GeoDataBase.DataBase GetDataBase(string pathURL)
        {
            return default;
        }
    }
}
