// Stand-in for the host's plug-in contract: the handler raised when a recent file is picked.
namespace RalteTec.PluginEngine
{
    public delegate void RecentFileClickHandler(IRecentFileGroup sender, string filePath);
}
