// Stands in for DevExpress.XtraTreeList.BeforeFocusNodeEventArgs (and its handler delegate) on WinForms.
using System;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList
{
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);

    public class BeforeFocusNodeEventArgs : EventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; set; }
        public TreeListNode Node { get; set; }
        public bool CanFocus { get; set; } = true;
    }
}
