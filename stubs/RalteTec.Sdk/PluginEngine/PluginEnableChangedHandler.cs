// Stand-in for the host's plug-in contract: plugin enable changed handler.
namespace RalteTec.PluginEngine
{
    public delegate void PluginEnableChangedHandler(RalteTec.PluginEngine.IPlugin plugin, bool enable);
}
