// Stand-in for the GIS SDK's ways a pipe model is built at the bends of its line (callers spell each way several ways; one value
// per way); the values start at 1.
namespace RalteTec.G3DAnalysis.GeoModeling
{
    public enum CornerBuildMode
    {
        CBPip = 1, MCB_PIPE = CBPip, CBMAuto = CBPip,
        Haunch = 2, Arc = Haunch,
        Bending = 3,
    }
}
