// Stands in for the DevExpress.Data enumerations on WinForms.
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}
