// Stands in for the DevExpress.XtraEditors.Controls enumerations on WinForms.
namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, HotFlat, UltraFlat }
    public enum CheckStyles { Standard, Radio, Style3D, Style3DAlt, Style4, Style5, Style10, Bitmap, Optimized, UserDefined }
    public enum ButtonPredefines { Ellipsis, Combo, DropDown }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum ShowDropDown { Never, SingleClick }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze }
    public enum StyleIndeterminate { Unchecked }
}
