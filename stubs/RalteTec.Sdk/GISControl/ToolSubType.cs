// Stand-in for the GIS SDK's tool sub types: the numbers a map tool reports as its SubType.
namespace RalteTec.GISControl
{
    public static class ToolSubType
    {
        public const int NoSubType = 0;
        public const int stLine = 1;
    }
}
