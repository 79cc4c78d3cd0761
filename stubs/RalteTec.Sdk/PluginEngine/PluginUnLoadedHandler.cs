// Stand-in for the host's plug-in contract: the handler raised when a plug-in is unloaded.
namespace RalteTec.PluginEngine
{
    public delegate void PluginUnLoadedHandler(IPlugin plugin);
}
