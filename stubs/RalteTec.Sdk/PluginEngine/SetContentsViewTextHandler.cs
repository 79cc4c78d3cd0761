// Stand-in for the host's plug-in contract: the handler told when a contents view's tab text is set.
namespace RalteTec.PluginEngine
{
    public delegate void SetContentsViewTextHandler(IContentsView contentsView, string contentsViewText);
}
