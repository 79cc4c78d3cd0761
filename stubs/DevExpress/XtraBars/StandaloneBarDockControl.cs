// Stands in for DevExpress.XtraBars.StandaloneBarDockControl on WinForms: a place anywhere on a form that holds bars.
namespace DevExpress.XtraBars
{
    public class StandaloneBarDockControl : BarDockControl
    {
    }
}
