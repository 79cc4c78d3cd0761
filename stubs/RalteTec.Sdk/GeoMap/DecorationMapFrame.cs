// Stand-in for the GIS SDK's decoration map frame.
namespace RalteTec.GeoMap
{
    public class DecorationMapFrame : Decoration
    {
        public System.Guid GetSystemLib()
        {
            return default;
        }
    }
}
