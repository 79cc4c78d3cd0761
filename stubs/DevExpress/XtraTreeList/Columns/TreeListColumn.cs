// Stands in for DevExpress.XtraTreeList.Columns.TreeListColumn on WinForms: a column of a TreeList (which node value it shows).
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component
    {
        int visibleIndex = -1;
        SortOrder sortOrder;
        string caption;

        public TreeList TreeList { get; internal set; }
        public string Name { get; set; }
        public string Caption
        {
            get { return caption; }
            set { caption = value; TreeList?.OnCaptionChanged(); }
        }
        public string FieldName { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

        // The position of the column in its tree's Columns.
        public int AbsoluteIndex { get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); } }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; TreeList?.OnColumnsChanged(); }
        }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? (TreeList == null ? 0 : TreeList.Columns.VisibleColumns.Count) : -1;
            }
        }

        public int VisibleWidth { get { return Visible ? Width : 0; } }

        public SortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; TreeList?.OnColumnsChanged(); }
        }
    }

    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool FixedWidth { get; set; }
    }
}
