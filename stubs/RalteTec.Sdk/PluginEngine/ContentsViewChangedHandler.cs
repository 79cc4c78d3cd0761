// Stand-in for the host's plug-in contract: the handler raised when another contents view becomes active.
namespace RalteTec.PluginEngine
{
    public delegate void ContentsViewChangedHandler(IContentsView contentsView, IContentsView oldContentsView);
}
