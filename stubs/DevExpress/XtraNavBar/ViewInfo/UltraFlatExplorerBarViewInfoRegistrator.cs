// Stands in for DevExpress.XtraNavBar.ViewInfo.UltraFlatExplorerBarViewInfoRegistrator on WinForms: names the explorer-bar look.
namespace DevExpress.XtraNavBar.ViewInfo
{
    public class UltraFlatExplorerBarViewInfoRegistrator
    {
    }
}
