// Stand-in for the host's plug-in contract: a main-menu heading.
namespace RalteTec.PluginEngine
{
    public interface IMenuBar : IBar
    {
    }
}
