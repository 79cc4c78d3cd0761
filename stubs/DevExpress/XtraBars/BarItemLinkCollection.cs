// Stands in for DevExpress.XtraBars.BarItemLinkCollection on WinForms: the item links of a bar, menu or sub-menu.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        internal BarItemLink Add(BarItem item)
        {
            BarItemLink link = new BarItemLink(item);
            Add(link);
            return link;
        }

        // Fills a list of ToolStrip items with the entries for these links.
        internal void Fill(ToolStripItemCollection target, BarManager manager, bool inMenu = true, bool onStatusBar = false)
        {
            ToolStripItem[] old = new ToolStripItem[target.Count];
            target.CopyTo(old, 0);
            target.Clear();
            foreach (ToolStripItem o in old) o.Dispose();
            foreach (BarItemLink link in this)
            {
                if (link.Item.Manager == null) link.Item.Manager = manager;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(link.Item.CreateToolStripItem(link, inMenu, onStatusBar));
            }
        }
    }
}
