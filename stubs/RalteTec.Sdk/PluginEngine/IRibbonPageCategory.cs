// Stand-in for the host's plug-in contract: a ribbon page category (kept as data: the host shows classic bars).
using System.Drawing;

namespace RalteTec.PluginEngine
{
    public interface IRibbonPageCategory
    {
        string AttachContentsViewKey { get; }
        string Text { get; }
        Color Color { get; }
        bool Visible { get; }
    }
}
