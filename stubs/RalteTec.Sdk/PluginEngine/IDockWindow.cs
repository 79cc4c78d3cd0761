// Stand-in for the host's plug-in contract: a dock window around the centre.
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.PluginEngine
{
    public interface IDockWindow : IPlugin
    {
        Bitmap Bitmap { get; }
        Control ChildHWND { get; }
        DockingStyle DefaultDock { get; }
        bool InitCreate { get; }
        void OnActive(bool isActive);
        void OnDestroy();
    }
}
