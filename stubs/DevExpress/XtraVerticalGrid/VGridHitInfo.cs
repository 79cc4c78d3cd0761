// Stands in for DevExpress.XtraVerticalGrid.VGridHitInfo on WinForms: the row under a point of a VGridControl.
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class VGridHitInfo
    {
        internal VGridHitInfo(BaseRow row) { Row = row; }

        public BaseRow Row { get; }
    }
}
