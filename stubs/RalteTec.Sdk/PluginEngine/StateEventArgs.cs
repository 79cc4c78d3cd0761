// Stand-in for the host's plug-in contract: what changed when the host or a plug-in raises a state change.
namespace RalteTec.PluginEngine
{
    public class StateEventArgs
    {
        public StateEventArgs()
        {
        }

        public StateEventArgs(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public string Value { get; private set; }
        public System.Collections.Generic.Dictionary<object, object> _Dictionary { get; } = new System.Collections.Generic.Dictionary<object, object>();
    }
}
