// Stand-in for the host's plug-in contract: a contents view showing a print layout.
namespace RalteTec.PluginEngine
{
    public interface ILayoutContentsView : IContentsView
    {
        RalteTec.GISControl.LayoutControl LayoutControl { get; }
    }
}
