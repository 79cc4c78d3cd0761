// Stand-in for the GIS SDK's description of how a database file grows.
namespace RalteTec.GeoDataBase
{
    public class FileExtendInfo
    {
        public bool IsExtendable { get; set; }
        public int ExtendSize { get; set; }
        public FileExtendMode ExtendMode { get; set; }
        public FileExtendUnit ExtendUnit { get; set; }
        public int MaxFileSize { get; set; }
    }
}
