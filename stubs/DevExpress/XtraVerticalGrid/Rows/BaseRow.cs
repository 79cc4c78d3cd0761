// Stands in for DevExpress.XtraVerticalGrid.Rows.BaseRow on WinForms: a row of a VGridControl, with child rows.
namespace DevExpress.XtraVerticalGrid.Rows
{
    public class BaseRow
    {
        VGridRows owner;

        public BaseRow()
        {
            Properties = new RowProperties(this);
            ChildRows = new VGridRows(this);
        }

        public RowProperties Properties { get; }
        public VGridRows ChildRows { get; }
        public object Tag { get; set; }

        public BaseRow ParentRow { get { return owner?.ParentRow; } }
        public int Level { get { return ParentRow == null ? 0 : ParentRow.Level + 1; } }
        public int Index { get { return owner == null ? -1 : owner.IndexOf(this); } }

        internal VGridRows Owner { get { return owner; } set { owner = value; } }
        internal VGridControl Grid { get { return owner?.Grid; } }
        internal void Changed() { Grid?.ShowRows(); }
    }
}
