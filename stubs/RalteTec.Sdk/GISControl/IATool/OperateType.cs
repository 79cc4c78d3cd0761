// Stand-in for the GIS SDK's operation types: the line operation numbers the tip messages show (reversing a line is 16).
namespace RalteTec.GISControl.IATool
{
    public static class OperateType
    {
        public const int InvertedLine = 16;
    }
}
