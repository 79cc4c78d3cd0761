// Stands in for DevExpress.XtraBars.BarItemLink on WinForms: one place (on a bar or in a menu) where an item shows.
namespace DevExpress.XtraBars
{
    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }

        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public object Data { get; set; }
        // The paint style this link asks for instead of the item's own (null: the item's).
        internal BarItemPaintStyle? PaintStyle { get; set; }
    }
}
