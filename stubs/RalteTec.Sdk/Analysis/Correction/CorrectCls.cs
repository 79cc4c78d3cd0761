// Stand-in for the GIS SDK's correct cls.
namespace RalteTec.Analysis.Correction
{
    public class CorrectCls
    {
        public CorrectCls(string arg1, object arg2, string arg3, object arg4, string arg5, object arg6)
        {
        }
        public CorrectCls(RalteTec.GeoObjects.Geometry.Tic[] arg1, CorrectWay correctWay)
        {
        }
        public bool CorrectAnnotationCls(RalteTec.GeoDataBase.AnnotationCls annotationCls)
        {
            return default;
        }
        public bool CorrectAnnotationCls(RalteTec.GeoDataBase.AnnotationCls annotationCls, RalteTec.GeoDataBase.AnnotationCls annotationCls2)
        {
            return default;
        }
        public bool CorrectSFeatureCls(RalteTec.GeoDataBase.SFeatureCls sFeatureCls)
        {
            return default;
        }
        public bool CorrectSFeatureCls(RalteTec.GeoDataBase.SFeatureCls sFeatureCls, RalteTec.GeoDataBase.SFeatureCls sFeatureCls2)
        {
            return default;
        }
        public static int GetPracticeCtrlPntFrmSFCls(RalteTec.GeoDataBase.SFeatureCls sfCls, out RalteTec.GeoObjects.Geometry.Tic[] tics)
        {
            tics = default;
            return default;
        }
        public static int GetTheoryPntCtrlPntFrmSFCls(double matchScope, RalteTec.GeoObjects.Geometry.Tic[] tics, RalteTec.GeoDataBase.SFeatureCls sfCls, int arg4, object arg5, ref int[] indexs)
        {
            return default;
        }
        public System.IntPtr Handle { get; set; }
    }
}
