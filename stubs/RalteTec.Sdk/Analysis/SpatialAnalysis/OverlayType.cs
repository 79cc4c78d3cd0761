// Stand-in for the GIS SDK's overlay type.
namespace RalteTec.Analysis.SpatialAnalysis
{
    public enum OverlayType
    {
        eUnit,
        eIntersect,
        eErase,
        eIdentity,
        eSymDiff,
        eUpdate,
    }
}
