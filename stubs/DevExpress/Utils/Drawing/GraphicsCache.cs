// Stands in for DevExpress.Utils.Drawing.GraphicsCache on WinForms: the Graphics that custom drawing paints on.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
    }
}
