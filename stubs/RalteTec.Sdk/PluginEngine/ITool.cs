// Stand-in for the host's plug-in contract: the tool active in a contents view.
namespace RalteTec.PluginEngine
{
    public interface ITool
    {
    }
}
