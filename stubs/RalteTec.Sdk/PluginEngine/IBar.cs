// Stand-in for the host's plug-in contract: a menu, tool or status bar listing items by key.
namespace RalteTec.PluginEngine
{
    public interface IBar
    {
        string Name { get; }
        string Caption { get; }
        string AttachContentsViewKey { get; }
        IItem[] IItems { get; }
    }
}
