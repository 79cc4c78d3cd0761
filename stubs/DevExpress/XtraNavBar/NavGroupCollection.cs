// Stands in for DevExpress.XtraNavBar.NavGroupCollection on WinForms: the groups of a NavBarControl.
using System.Collections.ObjectModel;

namespace DevExpress.XtraNavBar
{
    public class NavGroupCollection : Collection<NavBarGroup>
    {
        readonly NavBarControl owner;

        internal NavGroupCollection(NavBarControl owner) { this.owner = owner; }

        public NavBarGroup Add()
        {
            NavBarGroup g = new NavBarGroup();
            Add(g);
            return g;
        }

        public void AddRange(NavBarGroup[] groups)
        {
            foreach (NavBarGroup g in groups) Add(g);
        }

        public void Move(int oldIndex, int newIndex)
        {
            NavBarGroup g = this[oldIndex];
            Items.RemoveAt(oldIndex);
            Insert(newIndex, g);
        }

        protected override void InsertItem(int index, NavBarGroup item) { item.NavBar = owner; base.InsertItem(index, item); owner.LayoutGroups(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.LayoutGroups(); }
        protected override void ClearItems() { base.ClearItems(); owner.LayoutGroups(); }
    }
}
