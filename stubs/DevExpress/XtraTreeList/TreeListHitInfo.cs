// Stands in for DevExpress.XtraTreeList.TreeListHitInfo on WinForms: what lies under a point of a TreeList.
using System.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListHitInfo
    {
        internal TreeListHitInfo(Point point, TreeListNode node, HitInfoType type, TreeListColumn column)
        {
            MousePoint = point;
            Node = node;
            HitInfoType = type;
            Column = column;
        }

        public Point MousePoint { get; }
        public TreeListNode Node { get; }
        public HitInfoType HitInfoType { get; }
        // The column of the cell under the point, where the tree shows its columns' cells.
        public TreeListColumn Column { get; }
    }
}
