// Stands in for DevExpress.XtraBars.BarSubItem on WinForms: a sub-menu (a drop-down on a bar) listing its item links.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            ItemLinks = new BarItemLinkCollection();
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }

        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void RemoveLink(BarItemLink link) { ItemLinks.Remove(link); }

        protected override ToolStripItem Create(BarItemLink link, bool inMenu, bool onStatusBar)
        {
            ToolStripDropDownItem t = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            // The entries are made anew each time the sub-menu opens, so they follow its links as they are now.
            ItemLinks.Fill(t.DropDownItems, Manager);
            t.DropDownOpening += (s, e) => ItemLinks.Fill(t.DropDownItems, Manager);
            return t;
        }
    }
}
