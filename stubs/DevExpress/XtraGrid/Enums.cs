// Stands in for the DevExpress.XtraGrid enumerations on WinForms.
namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Expression }
}
