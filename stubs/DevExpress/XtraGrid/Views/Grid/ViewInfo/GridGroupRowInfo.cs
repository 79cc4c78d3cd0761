// Stands in for DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo on WinForms: what a group row shows.
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridGroupRowInfo
    {
        public string GroupText { get; set; }
    }
}
