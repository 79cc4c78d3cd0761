// Stand-in for the GIS SDK's data canvas.
namespace RalteTec.GeoMap
{
    public class DataCanvas
    {
        /// <summary>The classes drawn into: regions, lines, points and annotations.</summary>
        internal readonly RalteTec.GeoDataBase.SFeatureCls Reg, Lin, Pnt;
        internal readonly RalteTec.GeoDataBase.AnnotationCls Ann;

        public DataCanvas(RalteTec.GeoDataBase.SFeatureCls sFeatureCls, RalteTec.GeoDataBase.SFeatureCls sFeatureCls2, RalteTec.GeoDataBase.SFeatureCls sFeatureCls3, RalteTec.GeoDataBase.AnnotationCls annotationCls)
        {
            Reg = sFeatureCls;
            Lin = sFeatureCls2;
            Pnt = sFeatureCls3;
            Ann = annotationCls;
        }
    }
}
