// Stand-in for the host's plug-in contract: the handler raised before the main window closes.
namespace RalteTec.PluginEngine
{
    public delegate void ApplicationClosingHandler(ApplicationClosingEventArgs args);
}
