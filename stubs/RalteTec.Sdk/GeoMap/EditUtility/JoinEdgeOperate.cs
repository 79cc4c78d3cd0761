// Stand-in for the GIS SDK's join edge operate.
namespace RalteTec.GeoMap.EditUtility
{
    public class JoinEdgeOperate
    {
        public bool CheckJoinEdge(RalteTec.GeoDataBase.SFeatureCls leftCls, object arg2, RalteTec.GeoDataBase.SFeatureCls rightCls, object arg4, RalteTec.GeoObjects.Geometry.GeoVarLine line, string field, double tol, out JoinEdgeInfo[] infos)
        {
            infos = default;
            return default;
        }
        public bool JoinEdge(JoinEdgeInfo[] infos, double tol)
        {
            return default;
        }
    }
}
