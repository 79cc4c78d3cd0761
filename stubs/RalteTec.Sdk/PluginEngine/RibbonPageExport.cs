// Stand-in for the host's plug-in contract: marks a ribbon page class for export.
namespace RalteTec.PluginEngine
{
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class RibbonPageExport : System.Attribute
    {
        public RibbonPageExport(MenuGroupType type, string key)
        {
            Type = type;
            Key = key;
        }

        public MenuGroupType Type { get; private set; }
        public string Key { get; private set; }
    }
}
