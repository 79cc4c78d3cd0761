// Stand-in for the GIS SDK's description of one file of a database.
namespace RalteTec.GeoDataBase
{
    public class DBInfo
    {
        public string Name { get; set; }
        public string FileName { get; set; }
        public HDFType Type { get; set; }
    }
}
