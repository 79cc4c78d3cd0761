// Stand-in for the GIS SDK's gdbpurl parse.
namespace RalteTec.GeoObjects.Att
{
    public static class GDBPUrlParse
    {
        /// <summary>Opens the database a GDBP URL names (null when it does not exist).</summary>
        public static RalteTec.GeoDataBase.DataBase GetDataBase(string pathURL)
        {
            return RalteTec.GeoDataBase.DataBase.OpenByURL(pathURL);
        }
    }
}
