// Stands in for DevExpress.Utils.Drawing.GraphicsInfo on WinForms: a Graphics lent out for measuring.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsInfo
    {
        readonly System.Windows.Forms.Control owner;
        bool created;
        Graphics graphics;

        internal GraphicsInfo(System.Windows.Forms.Control owner) { this.owner = owner; }

        // Takes the given Graphics, or one made for the owner control when null.
        public void AddGraphics(Graphics g)
        {
            created = g == null;
            graphics = g ?? owner.CreateGraphics();
        }

        public void ReleaseGraphics()
        {
            if (created) graphics?.Dispose();
            graphics = null;
        }
    }
}
