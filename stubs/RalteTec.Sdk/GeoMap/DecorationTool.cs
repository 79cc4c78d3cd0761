// Stand-in for the GIS SDK's decoration tool.
namespace RalteTec.GeoMap
{
    public static class DecorationTool
    {
        public static System.Drawing.Image DrawDecoration(Decoration decoration, System.Drawing.Size size)
        {
            return default;
        }
    }
}
