// Stand-in for the GIS SDK's smooth mode.
namespace RalteTec.GISControl.IATool
{
    public enum SmoothMode
    {
        BEZIER,
        SmoothBSpline,
    }
}
