// Stands in for DevExpress.XtraTreeList.TreeListMultiSelection on WinForms: the selected nodes of a TreeList.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList treeList;

        internal TreeListMultiSelection(TreeList treeList) { this.treeList = treeList; }

        public int Count { get { return list.Count; } }
        public TreeListNode this[int index] { get { return list[index]; } }
        public bool Contains(TreeListNode node) { return list.Contains(node); }
        public int IndexOf(TreeListNode node) { return list.IndexOf(node); }

        public void Add(TreeListNode node)
        {
            if (node == null || list.Contains(node)) return;
            list.Add(node);
            treeList.OnSelectionChanged();
        }

        public void Remove(TreeListNode node)
        {
            if (list.Remove(node)) treeList.OnSelectionChanged();
        }

        public void Clear()
        {
            if (list.Count == 0) return;
            list.Clear();
            treeList.OnSelectionChanged();
        }

        // Makes the node the only selected one.
        internal void Set(TreeListNode node)
        {
            if (list.Count == 1 && list[0] == node || node == null && list.Count == 0) return;
            list.Clear();
            if (node != null) list.Add(node);
            treeList.OnSelectionChanged();
        }

        public IEnumerator<TreeListNode> GetEnumerator() { return list.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
