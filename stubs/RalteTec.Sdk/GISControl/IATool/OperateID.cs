// Stand-in for the GIS SDK's operate id.
namespace RalteTec.GISControl.IATool
{
    public enum OperateID
    {
        SMOOTHLINE,
    }
}
