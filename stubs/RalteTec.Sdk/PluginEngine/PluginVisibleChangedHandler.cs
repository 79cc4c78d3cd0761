// Stand-in for the host's plug-in contract: plugin visible changed handler.
namespace RalteTec.PluginEngine
{
    public delegate void PluginVisibleChangedHandler(RalteTec.PluginEngine.IPlugin plugin, bool visible);
}
