// Stand-in for the host's plug-in contract: a tool-bar button with a drop-down control.
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.PluginEngine
{
    public interface IDropDown : IPlugin
    {
        Bitmap Bitmap { get; }
        string Category { get; }
        string Message { get; }
        string Tooltip { get; }
        bool Enabled { get; }
        Control DropDownControl { get; }
        bool ShowCloseButton { get; }
        bool ShowSizeGrip { get; }
        void OnClick();
    }
}
