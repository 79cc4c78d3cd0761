// Stand-in for the GIS SDK's topo sfcls.
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;

namespace RalteTec.Analysis.SpatialAnalysis
{
    public class TopoSFCls : RalteTec.GeoDataBase.SFeatureCls
    {
        public TopoSFCls(SFeatureCls sfCls, RalteTec.GeoObjects.Geometry.Rect range)
        {
        }
        public event CallBackHandle CallBackEvent;
        public long AutoMakeRegion(SFeatureCls linSFeatClass, RalteTec.GeoObjects.Geometry.Dot pLp, RalteTec.GeoObjects.Info.RegInfo regInfo)
        {
            return default;
        }
        public void Close()
        {
        }
        public sbyte GetArcENode(long selArcID)
        {
            return default;
        }
        public RalteTec.GeoObjects.Geometry.IGeoLine GetArcPos(int arg1)
        {
            return default;
        }
        public SFeatureCls GetArcSfcls()
        {
            return default;
        }
        public sbyte GetArcSNode(long selArcID)
        {
            return default;
        }
        public System.Collections.Generic.List<RalteTec.GeoObjects.Info.TopoOptionItem> GetLastTopoOp()
        {
            return default;
        }
        public RalteTec.GeoObjects.Geometry.ObjectIDs GetRegArcIDs(long oid)
        {
            return default;
        }
        public bool LinArc2Reg(SFeatureCls sfCls)
        {
            return default;
        }
        public System.Collections.Generic.List<long> QueryArc(RalteTec.GeoObjects.Geometry.Rect rt)
        {
            return default;
        }
        public void Rebuild(RalteTec.GeoObjects.Geometry.ObjectIDs objIDs, out RalteTec.GeoObjects.Geometry.ObjectIDs regionFIDs)
        {
            regionFIDs = default;
        }
        public void ReSetConstructTopo()
        {
        }
        public void SetTolerace(double cleanR)
        {
        }
        public int SpliteRegion(RalteTec.GeoObjects.Geometry.ObjectIDs regIds, RalteTec.GeoObjects.Geometry.IGeoLine line, out RalteTec.GeoObjects.Geometry.ObjectIDs oids)
        {
            oids = default;
            return default;
        }
        public int UnionRegion(RalteTec.GeoObjects.Geometry.ObjectIDs oids, out RalteTec.GeoObjects.Geometry.ObjectIDs outOids)
        {
            outOids = default;
            return default;
        }
        public bool UpdateArcPos(long selArcID, RalteTec.GeoObjects.Geometry.IGeoLine iGeoLine)
        {
            return default;
        }
        public bool UpdateNodePos(long sNodeID, RalteTec.GeoObjects.Geometry.Dot dot1)
        {
            return default;
        }
        public TopoSFCls(SFeatureCls sfCls, SFeatureCls regtopo)
        {
        }
        public TopoSFCls(SFeatureCls sfCls)
        {
        }
        public void ConstructTopo()
        {
        }
        public RalteTec.GeoObjects.Geometry.IGeoLine GetArcPos(long oid)
        {
            return default;
        }
    }
}
