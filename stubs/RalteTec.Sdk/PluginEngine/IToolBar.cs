// Stand-in for the host's plug-in contract: a tool bar.
namespace RalteTec.PluginEngine
{
    public interface IToolBar : IBar
    {
    }
}
