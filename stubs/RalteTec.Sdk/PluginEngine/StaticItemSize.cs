// Stand-in for the host's plug-in contract: how a status-bar cell is sized.
namespace RalteTec.PluginEngine
{
    public enum StaticItemSize
    {
        None,
        Pass,
        Spring,
        Content,
        Percent,
        MinWidth = None,
        MinContent = Content
    }
}
