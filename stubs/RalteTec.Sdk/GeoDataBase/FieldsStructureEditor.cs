// Stand-in for the GIS SDK's attribute structure editor (a dialog): edits the fields of a class (applied to the
// class on OK) or a free list of fields; ClassFields is the result.
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;

namespace RalteTec.Desktop.UI.Controls
{
    public class FieldsStructureEditor : XtraForm
    {
        private readonly IBasCls cls;
        private readonly DataTable table = new DataTable();
        private readonly DataGridView grid = new DataGridView();
        // True while the grid writes to the table (or the table's row to the grid).
        private bool storing;

        /// <summary>Edits a free list of fields.</summary>
        public FieldsStructureEditor(DataBase db, Fields attStru)
        {
            Fill(attStru);
            InitializeComponent();
        }

        /// <summary>Edits the fields of a class; OK writes them to the class.</summary>
        public FieldsStructureEditor(IBasCls currentCls)
        {
            cls = currentCls;
            Fill(cls != null ? cls.Fields : null);
            InitializeComponent();
        }

        /// <summary>The edited fields (after OK).</summary>
        public Fields ClassFields { get; set; }

        /// <summary>The table behind the grid: Name, Type (a FieldType name), Length, Decimals.</summary>
        public DataTable FieldsTable
        {
            get { return table; }
        }

        private void Fill(Fields fields)
        {
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Type", typeof(string));
            table.Columns.Add("Length", typeof(int));
            table.Columns.Add("Decimals", typeof(int));
            for (int i = 0; fields != null && i < fields.Count; i++)
            {
                Field f = fields.GetItem(i);
                table.Rows.Add(f.FieldName, RalteTec.UI.Controls.LanguageConvert.FieldTypeConvert(f.FieldType), f.MskLength, f.PointLength);
            }
        }

        private void InitializeComponent()
        {
            Text = "Attribute structure" + (cls != null ? " - " + cls.ClsName : "");
            ClientSize = new Size(480, 330);
            StartPosition = FormStartPosition.CenterParent;
            grid.Location = new Point(8, 8);
            grid.Size = new Size(464, 272);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The grid shows the table's rows unbound, each holding its row: Mono's DataGridView bound to a table loses or
            // breaks on the rows typed into its new row. A typed cell is written to the row, the first in a new row adds one.
            foreach (DataColumn c in table.Columns)
                grid.Columns.Add(c.ColumnName, c.ColumnName);
            foreach (DataRow row in table.Rows)
                ShowRow(row);
            table.RowChanged += (s, e) => { if (!storing && e.Action == DataRowAction.Add) ShowRow(e.Row); };
            grid.CellValueChanged += (s, e) => { if (!storing && e.RowIndex >= 0) Store(grid.Rows[e.RowIndex]); };
            // Mono commits the first cell typed into the new row only when it adds the next new row.
            grid.UserAddedRow += (s, e) => { if (e.Row.Index > 0) Store(grid.Rows[e.Row.Index - 1]); };
            // The rows the Delete key removes (Mono's raises no UserDeletingRow) take their rows out of the table.
            grid.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Delete || grid.IsCurrentCellInEditMode)
                    return;
                var selected = grid.SelectedRows.Cast<DataGridViewRow>().Where(r => r.Tag is DataRow).ToList();
                grid.BeginInvoke((MethodInvoker)delegate
                {
                    foreach (DataGridViewRow gridRow in selected)
                    {
                        var row = (DataRow)gridRow.Tag;
                        if (!grid.Rows.Contains(gridRow) && row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                            row.Delete();
                    }
                });
            };
            var ok = new SimpleButton { Text = "OK", Location = new Point(300, 292), Size = new Size(80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.OK };
            var cancel = new SimpleButton { Text = "Cancel", Location = new Point(390, 292), Size = new Size(80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            Controls.Add(grid);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void ShowRow(DataRow row)
        {
            storing = true;
            try { grid.Rows[grid.Rows.Add(row.ItemArray)].Tag = row; }
            finally { storing = false; }
        }

        private void Store(DataGridViewRow gridRow)
        {
            if (gridRow.IsNewRow)
                return;
            storing = true;
            try
            {
                DataRow row = gridRow.Tag as DataRow;
                if (row == null)
                {
                    row = table.NewRow();
                    table.Rows.Add(row);
                    gridRow.Tag = row;
                }
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    string typed = Convert.ToString(gridRow.Cells[i].Value);
                    int number;
                    if (table.Columns[i].DataType == typeof(int))
                        row[i] = int.TryParse(typed, out number) ? (object)number : DBNull.Value;
                    else
                        row[i] = string.IsNullOrEmpty(typed) ? (object)DBNull.Value : typed;
                }
            }
            finally { storing = false; }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                grid.EndEdit();
                int code;
                Fields fields = Build(out code);
                if (fields != null && cls != null)
                    code = cls.UpdateFields(fields) > 0 ? 0 : -3;
                if (code < 0)
                {
                    MessageBox.Show(GetErrorMessage(code), Text);
                    e.Cancel = true;
                    DialogResult = DialogResult.None;
                }
                else
                    ClassFields = fields;
            }
            base.OnFormClosing(e);
        }

        private Fields Build(out int code)
        {
            var fields = new Fields();
            code = 0;
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                FieldType type;
                string name = row[0] as string;
                if (string.IsNullOrEmpty(name))
                {
                    code = -1;
                    return null;
                }
                if (!Enum.TryParse(row[1] as string ?? "", true, out type))
                {
                    code = -2;
                    return null;
                }
                var field = new Field { FieldName = name, FieldType = type, MskLength = row[2] is int ? (int)row[2] : 20, PointLength = row[3] is int ? (int)row[3] : 0 };
                if (fields.AppendField(field) < 0)
                {
                    code = -1;
                    return null;
                }
            }
            return fields;
        }

        /// <summary>The message of an error code of the editor or of UpdateFields.</summary>
        public static string GetErrorMessage(int code)
        {
            switch (code)
            {
                case -1: return "A field name is empty or repeated.";
                case -2: return "A field type is not known.";
                default: return "The attribute structure could not be changed (code " + code + ").";
            }
        }
    }
}
