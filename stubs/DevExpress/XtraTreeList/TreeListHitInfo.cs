// Stands in for DevExpress.XtraTreeList.TreeListHitInfo on WinForms: what lies under a point of a TreeList.
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListHitInfo
    {
        internal TreeListHitInfo(Point point, TreeListNode node, HitInfoType type)
        {
            MousePoint = point;
            Node = node;
            HitInfoType = type;
        }

        public Point MousePoint { get; }
        public TreeListNode Node { get; }
        public HitInfoType HitInfoType { get; }
    }
}
