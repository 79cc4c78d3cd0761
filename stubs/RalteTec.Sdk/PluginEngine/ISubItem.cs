// Stand-in for the host's plug-in contract: the heading of a drop-down of commands.
using System.Drawing;

namespace RalteTec.PluginEngine
{
    public interface ISubItem
    {
        string Name { get; }
        string Caption { get; }
        string Message { get; }
        string Tooltip { get; }
        Bitmap Bitmap { get; }
        bool Group { get; }
    }
}
