// Stand-in for the host's plug-in contract: the side a dock window starts on (callers spell some sides several ways; one
// value per side).
namespace RalteTec.PluginEngine
{
    public enum DockingStyle
    {
        Float,
        Top,
        Bottom,
        Left,
        Right,
        Fill,
        DockBottom = Bottom,
        DS_Bottom = Bottom,
        DockLeft = Left,
        DockingStyleRight = Right,
        dsRight = Right,
    }
}
