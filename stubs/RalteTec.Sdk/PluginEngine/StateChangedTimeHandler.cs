// Stand-in for the host's plug-in contract: the handler raised before and after a state change is passed on.
namespace RalteTec.PluginEngine
{
    public delegate void StateChangedTimeHandler(object sender, object e);
}
