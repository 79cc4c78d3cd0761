// Stand-in for the host's plug-in contract: a menu or tool-bar command.
using System.Drawing;

namespace RalteTec.PluginEngine
{
    public interface ICommand : IPlugin
    {
        Bitmap Bitmap { get; }
        string Category { get; }
        string Message { get; }
        string Tooltip { get; }
        bool Enabled { get; }
        bool Checked { get; }
        void OnClick();
    }
}
