// Stand-in for the host's plug-in contract: a view shown in a tab of the centre.
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.PluginEngine
{
    public interface IContentsView : IPlugin
    {
        Bitmap Bitmap { get; }
        bool ControlBox { get; }
        bool InitCreate { get; }
        Control ObjecthWnd { get; }
        void OnActive(bool isActive);
        void OnClose();
    }
}
