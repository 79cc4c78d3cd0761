// Stands in for DevExpress.XtraEditors.CheckedListBoxControl on WinForms: a CheckedListBox of CheckedListBoxItems.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        public CheckedListBoxControl()
        {
            IntegralHeight = false;
            CheckOnClick = true;
            Items = new CheckedListBoxItemCollection(this);
        }

        public new CheckedListBoxItemCollection Items { get; }

        // A line as high as "万_" and a row for the focus rectangle, so that Mono shows the underscores of an item (as BaseListBoxControl's).
        public override int ItemHeight
        {
            get { return System.Math.Max(base.ItemHeight, TextRenderer.MeasureText("万_", Font).Height + 1); }
            set { base.ItemHeight = value; }
        }

        public SortOrder SortOrder
        {
            get { return Sorted ? SortOrder.Ascending : SortOrder.None; }
            set { Sorted = value != SortOrder.None; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
