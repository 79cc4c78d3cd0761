// Stands in for DevExpress.Utils.Menu.IDXMenuManager on WinForms: what shows an editor's context menu (a BarManager).
namespace DevExpress.Utils.Menu
{
    public interface IDXMenuManager
    {
    }
}
