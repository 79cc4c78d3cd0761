// Stand-in for the host's plug-in contract: an add-in with no menu entry.
namespace RalteTec.PluginEngine
{
    public interface IConnect
    {
        void OnConnection(IApplication hook);
        void OnDisconnection();
    }
}
