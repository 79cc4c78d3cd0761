// Stand-in for the GIS SDK's decoration.
namespace RalteTec.GeoMap
{
    public class Decoration
    {
        public void Dispose()
        {
        }
        public bool FromXML(string xml)
        {
            return default;
        }
        public System.Guid GetSystemLib()
        {
            return default;
        }
        public bool Make(DataCanvas dataCanvas)
        {
            return default;
        }
        public string ToXML()
        {
            return default;
        }
        public string Name { get; set; }
        public string Type { get; set; }
        public bool FromXML(object xml)
        {
            return default;
        }
    }
}
