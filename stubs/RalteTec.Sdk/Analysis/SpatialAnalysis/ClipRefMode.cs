// Stand-in for the GIS SDK's line clipping options (flags): which meeting points count.
namespace RalteTec.Analysis.SpatialAnalysis
{
    [System.Flags]
    public enum ClipRefMode
    {
        CLIP_INARCS = 1,
        CLIP_INPOINT = 2,
        REF_OBJ_IS_SAME = 4,
        REF_OBJ_CONTAIN = 8,
        REF_OBJ_COVERED = 16,
        ClipNoXY = 32,
        ClipNoZ = 64
    }
}
