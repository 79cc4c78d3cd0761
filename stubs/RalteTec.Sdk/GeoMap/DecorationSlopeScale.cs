// Stand-in for the GIS SDK's decoration slope scale.
namespace RalteTec.GeoMap
{
    public class DecorationSlopeScale : Decoration
    {
    }
}
