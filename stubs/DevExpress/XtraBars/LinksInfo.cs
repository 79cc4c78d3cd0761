// Stands in for DevExpress.XtraBars.LinksInfo on WinForms: the designer's list of links; each one added becomes an item link.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;

        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (LinkPersistInfo i in infos) Add(i);
        }

        protected override void InsertItem(int index, LinkPersistInfo item)
        {
            base.InsertItem(index, item);
            BarItemLink link = links.Add(item.Item);
            link.BeginGroup = item.BeginGroup;
            link.PaintStyle = item.PaintStyle;
        }
    }
}
