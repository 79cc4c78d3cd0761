// Stands in for DevExpress.XtraTreeList.Nodes.Operations.TreeListOperationColumnBestWidth on WinForms: the widest text of a column.
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public class TreeListOperationColumnBestWidth : TreeListOperation
    {
        readonly TreeList treeList;
        readonly TreeListColumn column;

        public TreeListOperationColumnBestWidth(TreeList treeList, TreeListColumn column)
        {
            this.treeList = treeList;
            this.column = column;
        }

        public int BestWidth { get; private set; }

        public override void Execute(TreeListNode node)
        {
            string text = Convert.ToString(node.GetValue(column));
            int width = TextRenderer.MeasureText(text, treeList.Font).Width + node.Level * treeList.Indent + treeList.Indent;
            BestWidth = Math.Max(BestWidth, width);
        }
    }
}
