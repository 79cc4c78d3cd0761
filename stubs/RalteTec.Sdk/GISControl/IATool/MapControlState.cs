// Stand-in for the GIS SDK's map control state.
namespace RalteTec.GISControl.IATool
{
    public enum MapControlState
    {
        IAQueryRect,
    }
}
