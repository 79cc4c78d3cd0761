// Stands in for the DevExpress.XtraEditors.Mask enumerations on WinForms.
namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, RegEx, Regular }
    public enum AutoCompleteType { Default, None, Strong }
}
