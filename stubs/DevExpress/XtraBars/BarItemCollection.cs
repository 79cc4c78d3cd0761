// Stands in for DevExpress.XtraBars.BarItemCollection on WinForms: the items a BarManager owns.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    public class BarItemCollection : Collection<BarItem>
    {
        readonly BarManager manager;

        internal BarItemCollection(BarManager manager) { this.manager = manager; }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem i in items) Add(i);
        }

        protected override void InsertItem(int index, BarItem item)
        {
            item.Manager = manager;
            base.InsertItem(index, item);
        }
    }
}
