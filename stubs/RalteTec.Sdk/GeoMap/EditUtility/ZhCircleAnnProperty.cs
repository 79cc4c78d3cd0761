// Stand-in for the GIS SDK's zh circle ann property.
namespace RalteTec.GeoMap.EditUtility
{
    public class ZhCircleAnnProperty
    {
        public ZhCircleAnnProperty(RalteTec.GeoMap.VectorLayer vLayer, CircleAnno circleAnno)
        {
        }
    }
}
