// Stands in for DevExpress.XtraNavBar.NavLinkCollection on WinForms: the links of a group.
using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar
{
    public class NavLinkCollection : Collection<NavBarItemLink>
    {
        readonly NavBarGroup group;

        internal NavLinkCollection(NavBarGroup group) { this.group = group; }

        internal NavBarItemLink Add(NavBarItem item)
        {
            NavBarItemLink link = new NavBarItemLink(item, group);
            Add(link);
            return link;
        }

        public void Remove(NavBarItem item)
        {
            for (int i = Count - 1; i >= 0; i--) if (this[i].Item == item) RemoveAt(i);
        }

        public void Move(int oldIndex, int newIndex)
        {
            NavBarItemLink link = this[oldIndex];
            Items.RemoveAt(oldIndex);
            Insert(newIndex, link);
        }

        protected override void InsertItem(int index, NavBarItemLink item) { base.InsertItem(index, item); group.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); group.Changed(); }
        protected override void ClearItems() { base.ClearItems(); group.Changed(); }
    }
}
