// Stand-in for the GIS SDK's mouse key flags.
namespace RalteTec.GISControl.IATool
{
    public enum MouseKeyFlags
    {
        MK_Handled,
    }
}
