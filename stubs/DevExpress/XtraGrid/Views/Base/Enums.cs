// Stands in for the DevExpress.XtraGrid.Views.Base enumerations on WinForms.
namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, Never }
}
