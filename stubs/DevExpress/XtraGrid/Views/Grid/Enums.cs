// Stands in for the DevExpress.XtraGrid.Views.Grid enumerations on WinForms.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, RowFocus, RowFullFocus }
    public enum GroupDrawMode { Default, Office2003 }
    public enum NewItemRowPosition { None, Top, Bottom }
}
