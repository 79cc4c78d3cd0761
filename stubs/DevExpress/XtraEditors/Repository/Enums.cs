// Stands in for the DevExpress.XtraEditors.Repository enumerations on WinForms.
namespace DevExpress.XtraEditors.Repository
{
    public enum ScrollThumbStyle { Rectangle, ArrowDownRight }
}
