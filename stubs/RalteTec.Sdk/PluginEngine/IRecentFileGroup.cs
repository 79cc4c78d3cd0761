// Stand-in for the host's plug-in contract: a named list of recently used files.
namespace RalteTec.PluginEngine
{
    public interface IRecentFileGroup
    {
        event RecentFileClickHandler RecentFileClickEvent;
        string Caption { get; }
        int Count { get; }
        string this[int index] { get; }
        void Insert(int index, string filePath);
        void Remove(string filePath);
    }
}
