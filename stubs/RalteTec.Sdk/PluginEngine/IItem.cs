// Stand-in for the host's plug-in contract: one entry of a bar, naming a plug-in by its key.
namespace RalteTec.PluginEngine
{
    public interface IItem
    {
        string Key { get; set; }
        bool Group { get; set; }
        bool ShowLargeImage { get; set; }
    }
}
