// Stand-in for the host's plug-in contract: the handler raised on a state change.
namespace RalteTec.PluginEngine
{
    public delegate void StateChangedHandler(object sender, StateEventArgs e);
}
