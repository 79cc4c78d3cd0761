// Stands in for DevExpress.XtraEditors.BaseListBoxControl on WinForms: the ListBox the list box controls derive from (its SelectedIndexCollection is the ListBox one).
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class BaseListBoxControl : ListBox
    {
        // Mono clips an item's text to its line, which at the font's own height cuts off an underscore (and the underscores
        // of a line with Chinese text, whose fallback font sets it lower): a line as high as "万_", and a row for the focus
        // rectangle drawn on its last one, shows them.
        public override int ItemHeight
        {
            get { return Math.Max(base.ItemHeight, TextRenderer.MeasureText("万_", Font).Height + 1); }
            set { base.ItemHeight = value; }
        }
    }
}
