// Stands in for DevExpress.XtraTreeList.Columns.TreeListColumnCollection on WinForms: the columns of a TreeList.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        readonly TreeList treeList;

        internal TreeListColumnCollection(TreeList treeList) { this.treeList = treeList; }

        // The visible columns in the order they show.
        internal List<TreeListColumn> VisibleColumns
        {
            get { return this.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(); }
        }

        public TreeListColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn c in columns) Add(c);
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            item.TreeList = treeList;
            base.InsertItem(index, item);
            treeList.OnColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].TreeList = null;
            base.RemoveItem(index);
            treeList.OnColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (TreeListColumn c in this) c.TreeList = null;
            base.ClearItems();
            treeList.OnColumnsChanged();
        }
    }
}
