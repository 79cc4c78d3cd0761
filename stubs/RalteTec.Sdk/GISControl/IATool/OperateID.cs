// Stand-in for the GIS SDK's operation ids: the line operation numbers the tip messages show (smooth line is 18).
namespace RalteTec.GISControl.IATool
{
    public static class OperateID
    {
        public const int SMOOTHLINE = 18;
    }
}
