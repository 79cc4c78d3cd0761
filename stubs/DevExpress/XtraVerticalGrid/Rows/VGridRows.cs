// Stands in for DevExpress.XtraVerticalGrid.Rows.VGridRows on WinForms: the rows of a VGridControl or the child rows of a row.
using System.Collections.ObjectModel;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class VGridRows : Collection<BaseRow>
    {
        readonly VGridControl grid;

        internal VGridRows(BaseRow parent) { ParentRow = parent; }
        internal VGridRows(VGridControl grid) { this.grid = grid; }

        internal BaseRow ParentRow { get; }
        internal VGridControl Grid { get { return grid ?? ParentRow?.Grid; } }

        public void AddRange(BaseRow[] rows)
        {
            foreach (BaseRow r in rows) Add(r);
        }

        public void Insert(BaseRow row, int index) { Insert(index, row); }

        protected override void InsertItem(int index, BaseRow item) { item.Owner = this; base.InsertItem(index, item); Grid?.ShowRows(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); Grid?.ShowRows(); }
        protected override void ClearItems() { foreach (BaseRow r in this) r.Owner = null; base.ClearItems(); Grid?.ShowRows(); }
    }
}
