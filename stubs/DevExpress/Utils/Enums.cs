// Stands in for the DevExpress.Utils enumerations on WinForms.
namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime }
    public enum ToolTipIconType { None, Error, Hand }
    public enum ToolTipLocation { Default, BottomLeft, TopLeft }
    public enum EditorShowMode { Default, Click, MouseDownFocused }
}
