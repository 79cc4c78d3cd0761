// Stands in for the DevExpress.XtraWizard enumerations on WinForms.
namespace DevExpress.XtraWizard
{
    public enum NavigationMode { Sequential, Stacked }
    public enum Direction { Forward, Backward }
}
