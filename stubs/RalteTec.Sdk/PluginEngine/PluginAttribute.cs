// Stand-in for the host's plug-in contract: describes a plug-in class (category, author, version).
namespace RalteTec.PluginEngine
{
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class PluginAttribute : System.Attribute
    {
        public string CategoryName { get; set; }
        public string Author { get; set; }
        public string Version { get; set; }
        public string Description { get; set; }
    }
}
