// Stands in for DevExpress.XtraTreeList.ViewInfo.TreeListViewInfo on WinForms: drawing information of a TreeList.
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraTreeList.ViewInfo
{
    public class TreeListViewInfo
    {
        internal TreeListViewInfo(TreeList treeList) { GInfo = new GraphicsInfo(treeList); }

        public GraphicsInfo GInfo { get; }
    }
}
