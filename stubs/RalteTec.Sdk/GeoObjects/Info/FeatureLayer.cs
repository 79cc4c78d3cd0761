// Stand-in for the GIS SDK's feature layer.
namespace RalteTec.GeoObjects.Info
{
    public class FeatureLayer : RalteTec.GeoMap.VectorLayer
    {
    }
}
