// Stands in for DevExpress.XtraTreeList.Nodes.TreeListNodes on WinForms: the child nodes of a node (or the root nodes of a tree).
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList treeList;
        readonly TreeListNode owner;

        internal TreeListNodes(TreeList treeList, TreeListNode owner)
        {
            this.treeList = treeList;
            this.owner = owner;
        }

        TreeNodeCollection Items { get { return owner == null ? treeList.RootItems : owner.Display.Nodes; } }

        public int Count { get { return list.Count; } }
        public TreeListNode this[int index] { get { return list[index]; } }
        public TreeListNode FirstNode { get { return list.Count > 0 ? list[0] : null; } }
        public TreeListNode LastNode { get { return list.Count > 0 ? list[list.Count - 1] : null; } }
        public int IndexOf(TreeListNode node) { return list.IndexOf(node); }

        internal void Add(TreeListNode node)
        {
            owner?.RemovePlaceholder();
            list.Add(node);
            node.UpdateText();
            Items.Add(node.Display);
        }

        internal void Move(TreeListNode node, int index)
        {
            if (!list.Remove(node)) return;
            index = System.Math.Max(0, System.Math.Min(index, list.Count));
            list.Insert(index, node);
            node.Display.Remove();
            Items.Insert(index, node.Display);
        }

        public void Remove(TreeListNode node)
        {
            if (!list.Remove(node))
            {
                // A node of the tree at another level is taken out of the collection that holds it.
                TreeListNodes holder = node == null || node.TreeList != treeList ? null : node.ParentNode != null ? node.ParentNode.Nodes : treeList.Nodes;
                if (holder != null && holder != this) holder.Remove(node);
                return;
            }
            treeList.OnNodeRemoving(node);
            node.Display.Remove();
        }

        // The rows go with no other row focused on the way: the view's selecting the next row as each goes is left out (the
        // focused row going leaves no node focused).
        public void Clear()
        {
            treeList.Moving = true;
            foreach (TreeListNode node in list.ToArray()) Remove(node);
            treeList.Moving = false;
        }

        public IEnumerator<TreeListNode> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
