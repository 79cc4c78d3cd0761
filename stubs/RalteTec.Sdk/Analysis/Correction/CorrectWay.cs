// Stand-in for the GIS SDK's correct way.
namespace RalteTec.Analysis.Correction
{
    public enum CorrectWay
    {
    }
}
