// Stands in for the DevExpress.XtraTreeList enumerations on WinForms.
namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { Empty, Cell, Button, StateImage, SelectImage, Row }
    public enum TreeListState { Regular, NodeDragging }
}
