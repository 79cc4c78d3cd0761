// Stand-in for the GIS SDK's data canvas.
namespace RalteTec.GeoMap
{
    public class DataCanvas
    {
        public DataCanvas(RalteTec.GeoDataBase.SFeatureCls sFeatureCls, RalteTec.GeoDataBase.SFeatureCls sFeatureCls2, RalteTec.GeoDataBase.SFeatureCls sFeatureCls3, RalteTec.GeoDataBase.AnnotationCls annotationCls)
        {
        }
    }
}
