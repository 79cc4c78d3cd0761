// Stands in for DevExpress.XtraBars.LinkPersistInfo on WinForms: how a designer lists an item link (item, group start, paint style).
namespace DevExpress.XtraBars
{
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item, false)
        {
            if ((userDefine & BarLinkUserDefines.PaintStyle) != 0) PaintStyle = paintStyle;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
        internal BarItemPaintStyle? PaintStyle { get; }
    }
}
