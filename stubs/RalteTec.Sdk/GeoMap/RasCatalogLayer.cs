// Stand-in for the GIS SDK's ras catalog layer.
namespace RalteTec.GeoMap
{
    public class RasCatalogLayer : MapLayer
    {
    }
}
