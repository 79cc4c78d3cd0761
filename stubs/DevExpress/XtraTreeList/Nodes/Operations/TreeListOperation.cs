// Stands in for DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation on WinForms: work done on each node of a tree.
namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
    }
}
