// Stands in for DevExpress.XtraVerticalGrid.Rows.EditorRow on WinForms: a row that shows and edits a value.
namespace DevExpress.XtraVerticalGrid.Rows
{
    public class EditorRow : BaseRow
    {
    }
}
