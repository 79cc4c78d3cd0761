// Stand-in for the GIS SDK's kinds of data-source connection (callers spell each kind several ways; one value per kind).
namespace RalteTec.GeoDataBase
{
    public enum ConnectType
    {
        Unknown = 0, UNDEFINED = Unknown,
        Local = 1, None = Local, File = Local, XDB = Local,
        LocalPlus = 2,
        Access = 3,
        Sqlite = 4,
        ORACLE = 5, DBOracle = ORACLE,
        SQLSERVER = 6, DBSQLServer = SQLSERVER,
        DBSybase = 7,
        DBDM = 8,
        DBKingBase = 9,
        PGMAPGIS = 10, DBPG = PGMAPGIS,
        DB2Connection = 11,
        SDE = 12, ArcSDEConnection = SDE,
        SDEORAC = 13,
        SDE_SQLSERVER = 14,
        AOSQL = 15,
        ADO = 16,
        ODBC = 17,
        DesktopOffLine = 18
    }
}
