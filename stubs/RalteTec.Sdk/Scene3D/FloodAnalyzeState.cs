// Stand-in for the GIS SDK's analysis input states (a start point's or a region's): picked next (1), or not (0).
namespace RalteTec.Scene3D
{
    public enum FloodAnalyzeState
    {
        UnStartPosSel = 0, UnStartRegSel = UnStartPosSel,
        AnalyzeStartPos = 1, AnalyzeStartReg = AnalyzeStartPos,
    }
}
