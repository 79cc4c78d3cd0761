// Stands in for DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo on WinForms: what lies under a point of a GridView.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        internal GridHitInfo(int rowHandle, GridColumn column, bool inCell)
        {
            RowHandle = rowHandle;
            Column = column;
            InRowCell = inCell;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public bool InRowCell { get; }
        public bool InRow { get { return RowHandle >= 0; } }
        public bool IsValid { get { return true; } }
    }
}
