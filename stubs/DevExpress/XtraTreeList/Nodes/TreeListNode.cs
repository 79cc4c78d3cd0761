// Stands in for DevExpress.XtraTreeList.Nodes.TreeListNode on WinForms: a node with one value per column, shown by a TreeNode.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        readonly List<object> values = new List<object>();
        // The TreeNode that shows this node; its Tag points back here.
        internal readonly TreeNode Display;
        // A child TreeNode that only makes the expand button show while HasChildren is set without children.
        TreeNode placeholder;

        internal TreeListNode(TreeList treeList, TreeListNode parent, int id, object data)
        {
            TreeList = treeList;
            ParentNode = parent;
            Id = id;
            Nodes = new TreeListNodes(treeList, this);
            if (data is object[] array) values.AddRange(array);
            Display = new TreeNode { Tag = this, ImageIndex = -1, SelectedImageIndex = -1, StateImageIndex = -1 };
        }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; }
        public int Id { get; }
        public object Tag { get; set; }

        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }

        public TreeListNode RootNode { get { return ParentNode == null ? this : ParentNode.RootNode; } }
        public TreeListNode FirstNode { get { return Nodes.Count > 0 ? Nodes[0] : null; } }

        // The next node on the same level.
        public TreeListNode NextNode
        {
            get
            {
                TreeListNodes owner = ParentNode == null ? TreeList.Nodes : ParentNode.Nodes;
                int i = owner.IndexOf(this);
                return i >= 0 && i + 1 < owner.Count ? owner[i + 1] : null;
            }
        }

        public object this[object columnID]
        {
            get { return GetValue(columnID); }
            set { SetValue(columnID, value); }
        }

        public object GetValue(object columnID)
        {
            int i = TreeList.ColumnIndex(columnID);
            return i >= 0 && i < values.Count ? values[i] : null;
        }

        public void SetValue(object columnID, object value)
        {
            int i = TreeList.ColumnIndex(columnID);
            if (i < 0) return;
            while (values.Count <= i) values.Add(null);
            if (Equals(values[i], value)) return;
            values[i] = value;
            UpdateText();
            TreeList.OnNodeValueChanged(this, i, value);
        }

        // Shows the values of the visible columns (true/false values are left out) as the node's text; a tree that shows its columns'
        // cells shows the first one only, the others in their cells.
        internal void UpdateText()
        {
            List<string> parts = new List<string>();
            foreach (TreeListColumn c in TreeList.Columns.VisibleColumns)
            {
                object v = GetValue(c.AbsoluteIndex);
                if (v != null && !(v is bool)) parts.Add(v.ToString());
                if (TreeList.ShowsCells) break;
            }
            Display.Text = string.Join("   ", parts);
        }

        public int ImageIndex
        {
            get { return Display.ImageIndex; }
            set { Display.ImageIndex = value; }
        }

        public int SelectImageIndex
        {
            get { return Display.SelectedImageIndex; }
            set { Display.SelectedImageIndex = value; }
        }

        public int StateImageIndex
        {
            get { return Display.StateImageIndex; }
            set { Display.StateImageIndex = value; }
        }

        public bool Checked
        {
            get { return Display.Checked; }
            set { Display.Checked = value; }
        }

        public bool Expanded
        {
            get { return Display.IsExpanded; }
            // A node with no children (and no expand button) does not expand; the view would keep it marked expanded, and its
            // children added later would never be asked for when it is expanded.
            set { if (!value) Display.Collapse(); else if (HasChildren) Display.Expand(); }
        }

        public void ExpandAll() { Display.ExpandAll(); }

        public bool HasChildren
        {
            get { return Nodes.Count > 0 || placeholder != null; }
            set
            {
                if (value && Nodes.Count == 0 && placeholder == null)
                {
                    Display.Nodes.Add(placeholder = new TreeNode());
                    // Mono's TreeView marks a node with no children expanded when asked to open it (Right-arrow); such a node
                    // shows closed once it may have children, so opening it asks for them.
                    if (Display.IsExpanded) Display.Collapse();
                }
                else if (!value && placeholder != null) RemovePlaceholder();
            }
        }

        internal void RemovePlaceholder()
        {
            if (placeholder == null) return;
            placeholder.Remove();
            placeholder = null;
        }

        public bool Focused
        {
            get { return TreeList.FocusedNode == this; }
            set { if (value) TreeList.FocusedNode = this; }
        }

        public bool Selected
        {
            get { return TreeList.Selection.Contains(this); }
            set { if (value) TreeList.Selection.Add(this); else TreeList.Selection.Remove(this); }
        }
    }
}
