// Stand-in for the host's plug-in contract: marks a plug-in class with its id.
namespace RalteTec.PluginEngine
{
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class PlugInAttribute : System.Attribute
    {
        public PlugInAttribute(string guid)
        {
            Guid = guid;
        }

        public string Guid { get; private set; }
    }
}
