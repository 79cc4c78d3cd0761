// Stand-in for the GIS SDK's interactmode.
namespace RalteTec.PlugUtility
{
    public static class INTERACTMODE
    {
        public static int RECT { get; set; }
    }
}
