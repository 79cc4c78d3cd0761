// Stand-in for the host's plug-in contract: the handler raised when a plug-in is loaded.
namespace RalteTec.PluginEngine
{
    public delegate void PluginLoadedHandler(IPlugin plugin);
}
