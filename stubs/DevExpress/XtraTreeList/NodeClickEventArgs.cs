// Stands in for DevExpress.XtraTreeList.NodeClickEventArgs (and its handler delegate) on WinForms.
using System;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList
{
    public delegate void NodeClickEventHandler(object sender, NodeClickEventArgs e);

    public class NodeClickEventArgs : NodeEventArgs
    {
        public NodeClickEventArgs(TreeListNode node) : base(node) { }
    }
}
