// Stand-in for the GIS SDK's zh image ann property.
namespace RalteTec.GeoMap.EditUtility
{
    public class ZhImageAnnProperty
    {
        public ZhImageAnnProperty(RalteTec.GeoMap.VectorLayer vLayer, RalteTec.GeoObjects.Geometry.ImageAnno iAnno)
        {
        }
    }
}
