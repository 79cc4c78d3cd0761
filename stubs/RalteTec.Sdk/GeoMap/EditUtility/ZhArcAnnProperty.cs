// Stand-in for the GIS SDK's zh arc ann property.
namespace RalteTec.GeoMap.EditUtility
{
    public class ZhArcAnnProperty
    {
        public ZhArcAnnProperty(RalteTec.GeoMap.VectorLayer vLayer, ArcAnno arcText)
        {
        }
    }
}
