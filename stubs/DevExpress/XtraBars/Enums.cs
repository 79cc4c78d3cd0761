// Stands in for the DevExpress.XtraBars enumerations on WinForms.
namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemLinkAlignment { Default, Right, Far = Right }
    [System.Flags]
    public enum BarCanDockStyle { None = 0, Bottom = 8 }
    public enum BarStaticItemSize { None, Content, Spring }
    [System.Flags]
    public enum BarLinkUserDefines { None = 0, PaintStyle = 1 }
    public enum BarButtonStyle { Default, Check }
}
