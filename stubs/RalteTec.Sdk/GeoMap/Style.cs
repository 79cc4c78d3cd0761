// Stand-in for the GIS SDK's library style: a named entry of a system library's style list.
namespace RalteTec.GeoMap
{
    public class Style
    {
        public string Name { get; set; }

        public virtual Style Clone()
        {
            return (Style)MemberwiseClone();
        }
    }
}
