// Stand-in for the GIS SDK's decoration title.
namespace RalteTec.GeoMap
{
    public class DecorationTitle : Decoration
    {
    }
}
