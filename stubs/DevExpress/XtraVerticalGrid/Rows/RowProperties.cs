// Stands in for DevExpress.XtraVerticalGrid.Rows.RowProperties on WinForms: the caption, value and editor of a row.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        readonly BaseRow row;
        string caption;
        object value;
        bool readOnly;

        internal RowProperties(BaseRow row) { this.row = row; }

        public int ImageIndex { get; set; } = -1;
        public RepositoryItem RowEdit { get; set; }

        public string Caption { get { return caption; } set { caption = value; row.Changed(); } }
        public object Value { get { return value; } set { this.value = value; row.Changed(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; row.Changed(); } }
    }
}
