// Stand-in for the GIS SDK's bas tool error code.
namespace RalteTec.GISControl.IATool
{
    public enum BasToolErrorCode
    {
        NoErr,
    }
}
