// Stand-in for the GIS SDK's view refresh mode.
namespace RalteTec.GISControl
{
    public enum ViewRefreshMode
    {
        GeomertyNoFlash,
    }
}
