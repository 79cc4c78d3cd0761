// Stand-in for the GIS SDK's vector font.
namespace RalteTec.GeoObjects.Info
{
    public class VectorFont : RalteTec.GeoMap.Font
    {
        public object FontNo { get; set; }
        public object Name { get; set; }
    }
}
