// Stand-in for the host's plug-in contract: the handler raised before a contents view closes.
namespace RalteTec.PluginEngine
{
    public delegate void ContentsViewClosingHandler(IContentsView contentsView, ContentsViewClosingEventArgs args);
}
