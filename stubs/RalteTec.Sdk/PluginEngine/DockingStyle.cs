// Stand-in for the host's plug-in contract: the side a dock window starts on.
namespace RalteTec.PluginEngine
{
    public enum DockingStyle
    {
        Float,
        Top,
        Bottom,
        Left,
        Right,
        Fill
    }
}
