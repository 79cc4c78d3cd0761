// Stands in for the DevExpress.XtraNavBar enumerations on WinForms.
namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, ControlContainer, SmallIconsList }
    public enum SkinExplorerBarViewScrollStyle { Default, Buttons, ScrollBar }
}
