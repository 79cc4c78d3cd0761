// Stand-in for the GIS SDK's description of one kind of map server.
namespace RalteTec.GeoMap
{
    public class MapServerInfo
    {
        public string ServerType { get; set; }
        public string SampleURL { get; set; }
        public bool NeedURL { get; set; }
        public string Description { get; set; }
        public string[] Versions { get; set; }
        public MapServerBrowseType BrowseType { get; set; }
    }
}
