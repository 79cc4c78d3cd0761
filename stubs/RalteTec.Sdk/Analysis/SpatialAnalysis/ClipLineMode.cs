// Stand-in for the GIS SDK's line clipping mode: how the lines of a class are cut where they meet.
namespace RalteTec.Analysis.SpatialAnalysis
{
    public enum ClipLineMode
    {
        /// <summary>Lines are cut at every crossing with another line.</summary>
        CLIP_LINELINE,
        USE_ARC_BASED = CLIP_LINELINE,
        ClipArcXY = CLIP_LINELINE
    }
}
