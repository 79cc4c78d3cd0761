// Stand-in for the host's plug-in contract: a status bar of IStatic cells.
namespace RalteTec.PluginEngine
{
    public interface IStatusBar : IBar
    {
        bool IsDefaultStatusBar { get; }
    }
}
