// Stand-in for the host's plug-in contract: a contents view showing a 2D map.
namespace RalteTec.PluginEngine
{
    public interface IMapContentsView : IContentsView
    {
        RalteTec.GISControl.MapControl MapControl { get; }
        ITool ActiveTool { get; set; }
    }
}
