// Stands in for DevExpress.XtraTreeList.Nodes.TreeListNodesIterator on WinForms: runs an operation on every node of a tree.
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodesIterator
    {
        readonly TreeList treeList;

        internal TreeListNodesIterator(TreeList treeList) { this.treeList = treeList; }

        public void DoOperation(TreeListOperation operation) { Visit(treeList.Nodes, operation); }

        static void Visit(TreeListNodes nodes, TreeListOperation operation)
        {
            foreach (TreeListNode node in nodes)
            {
                operation.Execute(node);
                Visit(node.Nodes, operation);
            }
        }
    }
}
