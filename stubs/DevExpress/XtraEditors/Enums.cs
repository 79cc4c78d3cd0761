// Stands in for the DevExpress.XtraEditors enumerations on WinForms.
namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, MiddleLeft, MiddleCenter, MiddleRight, TopCenter }
    public enum NavigatorButtonsTextLocation { None, Center, End, Begin }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum WaitAnimationOptions { Default, Panel }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
}
