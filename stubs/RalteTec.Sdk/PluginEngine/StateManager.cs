// Stand-in for the host's state manager: passes a state change on to every plug-in that listens.
namespace RalteTec.PluginEngine
{
    public class StateManager
    {
        public event StateChangedHandler StateChangedEvent;
        public event StateChangedTimeHandler BeginStateChangedEvent;
        public event StateChangedTimeHandler EndStateChangedEvent;

        public void OnStateChanged(object sender, StateEventArgs e)
        {
            BeginStateChangedEvent?.Invoke(sender, e);
            StateChangedEvent?.Invoke(sender, e);
            EndStateChangedEvent?.Invoke(sender, e);
        }
    }
}
