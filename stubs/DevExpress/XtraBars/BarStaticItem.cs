// Stands in for DevExpress.XtraBars.BarStaticItem on WinForms: a text shown on a bar (a label, or a status bar panel).
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;

        protected override ToolStripItem Create(BarItemLink link, bool inMenu, bool onStatusBar)
        {
            if (!onStatusBar) return new ToolStripLabel();
            return new ToolStripStatusLabel { Spring = AutoSize == BarStaticItemSize.Spring, TextAlign = ContentAlignment.MiddleLeft };
        }
    }
}
