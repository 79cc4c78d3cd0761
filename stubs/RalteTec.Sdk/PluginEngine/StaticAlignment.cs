// Stand-in for the host's plug-in contract: where a status-bar cell's text sits.
namespace RalteTec.PluginEngine
{
    public enum StaticAlignment
    {
        Left,
        Center,
        Right,
        Far = Right
    }
}
