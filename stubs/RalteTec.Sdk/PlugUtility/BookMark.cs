// Stand-in for the GIS SDK's book mark.
namespace RalteTec.PlugUtility
{
    public class BookMark
    {
        public string Name { get; set; }
        /// <summary>The map range the bookmark keeps.</summary>
        public RalteTec.GeoObjects.Geometry.Rect Rect { get; set; }
    }
}
