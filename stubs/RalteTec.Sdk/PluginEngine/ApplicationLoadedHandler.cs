// Stand-in for the host's plug-in contract: the handler raised once the main window is shown.
namespace RalteTec.PluginEngine
{
    public delegate void ApplicationLoadedHandler();
}
