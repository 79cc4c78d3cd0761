// Stands in for DevExpress.XtraGrid.Columns.GridColumn on WinForms: a column of a GridView (which field it shows and how).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        int visibleIndex = -1, width = 75;
        string caption, fieldName;
        RepositoryItem columnEdit;

        internal GridView View { get; set; }
        public string Name { get; set; }
        public string ToolTip { get; set; }
        public string CustomizationCaption { get; set; }
        internal int GroupIndex { get; set; } = -1;
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public int MaxWidth { get; set; }

        public string Caption { get { return caption; } set { caption = value; View?.OnColumnsChanged(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value; View?.OnColumnsChanged(); } }
        public int Width { get { return width; } set { width = value; View?.OnColumnsChanged(); } }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; View?.OnColumnsChanged(); } }

        // The position of the column in its view's Columns.
        public int ColumnHandle { get { return View == null ? -1 : View.Columns.IndexOf(this); } }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; View?.OnColumnsChanged(); }
        }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? (View == null ? 0 : View.Columns.VisibleCount) : -1;
            }
        }

        // Groups the rows by this column (they are kept together by sorting on it).
        public void Group()
        {
            GroupIndex = 0;
            View?.OnColumnsChanged();
        }

        public void UnGroup()
        {
            GroupIndex = -1;
            View?.OnColumnsChanged();
        }

        public int GetBestWidth()
        {
            DataGridViewColumn c = View?.GridColumnOf(this);
            return c == null ? width : c.GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true);
        }
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public bool AllowIncrementalSearch { get; set; } = true;
        public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
    }
}
