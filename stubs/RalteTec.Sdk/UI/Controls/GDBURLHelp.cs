// Stand-in for the GIS SDK's gdburlhelp.
namespace RalteTec.UI.Controls
{
    public static class GDBURLHelp
    {
        public static void FreeTempDataBase(RalteTec.GeoDataBase.DataBase dB)
        {
        }
        public static RalteTec.GeoDataBase.XClsType GetXClsType(string path)
        {
            return default;
        }
        public static RalteTec.GeoDataBase.DataBase OpenTempDataBase()
        {
            return default;
        }
        public static string GetDataBase(string dbName)
        {
            return default;
        }
        public static RalteTec.GeoDataBase.DataBase GetXClsInfo(string newPath, ref int nCodepage, ref int nOptions, ref RalteTec.GeoDataBase.XClsType clsType, ref string clsName)
        {
            return default;
        }
        public static RalteTec.GeoDataBase.XClsType GetXClsType(string dbName, ref string elType)
        {
            return default;
        }
    }
}
