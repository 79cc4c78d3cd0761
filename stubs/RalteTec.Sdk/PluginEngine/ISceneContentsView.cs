// Stand-in for the host's plug-in contract: a contents view showing a 3D scene.
namespace RalteTec.PluginEngine
{
    public interface ISceneContentsView : IContentsView
    {
        RalteTec.Scene3D.SceneControl SceneControl { get; }
        ITool ActiveTool { get; set; }
    }
}
