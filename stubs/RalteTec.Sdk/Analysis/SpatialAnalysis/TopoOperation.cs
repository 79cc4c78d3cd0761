// Stand-in for the GIS SDK's topo operation.
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;

namespace RalteTec.Analysis.SpatialAnalysis
{
    public class TopoOperation
    {
        public bool CombineLabelCls(RalteTec.GeoDataBase.SFeatureCls pntCls, RalteTec.GeoDataBase.SFeatureCls regCls, bool bDelNoLabel, RalteTec.GeoObjects.Geometry.ObjectIDs objIDs)
        {
            return default;
        }
        public bool CreateLabelCls(RalteTec.GeoDataBase.SFeatureCls regCls, object arg2, RalteTec.GeoDataBase.SFeatureCls pntCls)
        {
            return default;
        }
        public void SearchSubReg(RalteTec.GeoDataBase.SFeatureCls cls, RalteTec.GeoObjects.Geometry.ObjectIDs objIDs)
        {
        }
        public bool TopoCheck(RalteTec.GeoDataBase.SFeatureCls sfcls, object arg2, int arg3, RalteTec.GISControl.TopoCheckOption tco, out System.Collections.Generic.List<RalteTec.GISControl.IATool.TopoErrorInfo> errInfos)
        {
            errInfos = default;
            return default;
        }
        public bool TopoCheck(RalteTec.GeoDataBase.SFeatureCls sfcls, int maxError, RegTopoCheckOption option, out System.Collections.Generic.List<RalteTec.GeoMap.EditUtility.RegTopoErrorInfo> errInfo)
        {
            errInfo = default;
            return default;
        }
        public void Dispose()
        {
        }
        public double MinLength { get; set; }
        public double Tolerance { get; set; }
    }
}
