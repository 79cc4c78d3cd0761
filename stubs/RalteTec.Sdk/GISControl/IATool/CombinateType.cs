// Stand-in for the GIS SDK's combinate type.
namespace RalteTec.GISControl.IATool
{
    public enum CombinateType
    {
        First,
        Last,
        New,
    }
}
