// Stand-in for the host's plug-in contract: the base of every object the host registers by its type name.
namespace RalteTec.PluginEngine
{
    public interface IPlugin
    {
        string Name { get; }
        string Caption { get; }
        void OnCreate(IApplication hook);
    }
}
