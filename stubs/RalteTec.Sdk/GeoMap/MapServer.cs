// Stand-in for the GIS SDK's map server connection (tile or vector map services). No network access: a server
// is valid once it has a URL, and reports the extent, tiles and layers it was given.
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoMap
{
    public class MapServer
    {
        private static readonly MapServerInfo[] infos =
        {
            new MapServerInfo
            {
                ServerType = "TileServer", SampleURL = "http://localhost/tiles/{z}/{x}/{y}.png", NeedURL = true,
                Description = "Tiles of a tile map service or tile file", Versions = new[] { "Default" }, BrowseType = MapServerBrowseType.Tile
            },
            new MapServerInfo
            {
                ServerType = "VectorMapServer", SampleURL = "http://localhost/mapserver", NeedURL = true,
                Description = "Layers of a vector map service", Versions = new[] { "1.1.1", "1.3.0" }, BrowseType = MapServerBrowseType.Vector
            },
            new MapServerInfo
            {
                ServerType = "ArcGIS_IMSHttp", SampleURL = "http://localhost/servlet/com.esri.esrimap.Esrimap?ServiceName=world", NeedURL = true,
                Description = "Images of an image map service over HTTP, or its tiles in a tile file", Versions = new[] { "Default" }, BrowseType = MapServerBrowseType.Tile
            }
        };

        private string user;
        private string password;

        public static MapServerInfo[] GetServerInfos()
        {
            return infos.ToArray();
        }

        /// <summary>The server type name (MapServerInfo.ServerType) of a kind of server.</summary>
        public static string GetMapServerType(MapServerType type)
        {
            return type.ToString();
        }

        public static MapServer CreateInstance(MapServerInfo info)
        {
            return info != null ? CreateInstance(info.ServerType) : null;
        }

        public static MapServer CreateInstance(string serverType)
        {
            MapServerInfo info = infos.FirstOrDefault(i => i.ServerType == serverType);
            return info == null ? null : new MapServer { Type = info.ServerType, BrowseType = info.BrowseType, LayerInfos = new LayerSampleInfo[0] };
        }

        public string Type { get; private set; }
        public MapServerBrowseType BrowseType { get; private set; }
        public string URL { get; set; }
        public string CurrentVersion { get; set; }
        public bool IsValid { get; private set; }
        public Rect EntireExtent { get; set; }
        public LayerSampleInfo[] LayerInfos { get; set; }
        public Dot TileOrigin { get; set; }
        public int MinZoom { get; set; }
        public int MaxZoom { get; set; }

        public void SetAuthentication(string userName, string userPassword)
        {
            user = userName;
            password = userPassword;
        }

        /// <summary>Connects to the server named by the URL (valid when there is one).</summary>
        public bool ConnectData()
        {
            IsValid = !string.IsNullOrEmpty(URL);
            return IsValid;
        }

        public bool GetTileOrigin(ref Dot origin)
        {
            origin = TileOrigin;
            return TileOrigin != null;
        }

        public bool GetZoomCapacity(ref int minZoom, ref int maxZoom)
        {
            minZoom = MinZoom;
            maxZoom = MaxZoom;
            return MaxZoom > MinZoom;
        }

        public void Dispose()
        {
            IsValid = false;
        }
    }
}
