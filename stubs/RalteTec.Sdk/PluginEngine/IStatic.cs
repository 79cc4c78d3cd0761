// Stand-in for the host's plug-in contract: a status-bar text cell.
namespace RalteTec.PluginEngine
{
    public interface IStatic : IPlugin
    {
        string Category { get; }
        int Width { get; }
        StaticItemSize AutoSize { get; }
        StaticAlignment Alignment { get; }
        void OnDoubleClick();
    }
}
