// Stand-in for the GIS SDK's attribute structure editor (a dialog): edits the fields of a class (applied to the
// class on OK) or a free list of fields; ClassFields is the result.
using System;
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
            grid.DataSource = table;
            var ok = new SimpleButton { Text = "OK", Location = new Point(300, 292), Size = new Size(80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.OK };
            var cancel = new SimpleButton { Text = "Cancel", Location = new Point(390, 292), Size = new Size(80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            Controls.Add(grid);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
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
