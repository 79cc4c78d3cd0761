// Stand-in for the GIS SDK's operate type.
namespace RalteTec.GISControl.IATool
{
    public enum OperateType
    {
        InvertedLine,
    }
}
