// Stand-in for the host's plug-in contract: a ribbon page (kept as data: the host shows classic bars).
namespace RalteTec.PluginEngine
{
    public interface IRibbonPage
    {
        string Text { get; }
        bool Selected { get; }
    }
}
