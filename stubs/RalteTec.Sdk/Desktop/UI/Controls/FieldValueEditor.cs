// Stand-in for the GIS SDK's field value editor: one row per field of the current record (the row's Tag is the Field),
// its value editable; an edit goes into the record and is told through FieldVlalueChanged.
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using RalteTec.GeoObjects.Att;

namespace RalteTec.Desktop.UI.Controls
{
    public class FieldValueEditor : UserControl
    {
        private readonly VGridControl grid = new VGridControl();
        private Record record;
        private Fields fields;
        private bool filling;

        public event FieldVlalueChangedEventHandler FieldVlalueChanged;

        public FieldValueEditor()
        {
            grid.Dock = DockStyle.Fill;
            grid.CellValueChanged += Grid_CellValueChanged;
            // Text the cell of a typed value (a number, a date) cannot take is refused there, its editor left open on it: the
            // edit is given up, and the row shows the value kept.
            foreach (DataGridView cells in grid.Controls.OfType<DataGridView>())
                cells.DataError += (s, e) => cells.CancelEdit();
            Controls.Add(grid);
        }

        public FieldValueEditor(Record record) : this()
        {
            CurrentRecord = record;
        }

        /// <summary>The fields shown when no record is (their rows empty).</summary>
        public Fields CurrentFields
        {
            get { return fields; }
            set
            {
                fields = value;
                if (record == null)
                    ShowRows();
            }
        }

        /// <summary>The record edited; its values fill the rows, edits are written into it.</summary>
        public Record CurrentRecord
        {
            get { return record; }
            set
            {
                record = value;
                ShowRows();
            }
        }

        public SubTypes SubTypes { get; set; }
        public string SubTypeFldName { get; set; }

        public void CloseEditor()
        {
            grid.CloseEditor();
        }

        /// <summary>Shows the value in the field's row (and writes it into the record).</summary>
        public void SetRowValue(string fldName, object value)
        {
            foreach (BaseRow row in grid.Rows)
                if (row.Tag is Field && string.Equals((row.Tag as Field).FieldName, fldName, StringComparison.OrdinalIgnoreCase))
                {
                    filling = true;
                    row.Properties.Value = value;
                    filling = false;
                    if (record != null)
                        record.SetValue(fldName, value);
                }
        }

        /// <summary>The name a field is shown by.</summary>
        public static string GetFieldDisplayName(Field field, bool isChinese)
        {
            return field != null ? field.FieldName : "";
        }

        private void ShowRows()
        {
            filling = true;
            grid.BeginUpdate();
            grid.Rows.Clear();
            Fields shown = record != null && record.Fields != null ? record.Fields : fields;
            for (int i = 0; shown != null && i < shown.Count; i++)
            {
                Field field = shown.GetItem(i);
                EditorRow row = new EditorRow();
                row.Tag = field;
                row.Properties.Caption = GetFieldDisplayName(field, false);
                row.Properties.Value = record != null ? record.GetValue(field.FieldName) : null;
                grid.Rows.Add(row);
            }
            grid.EndUpdate();
            filling = false;
        }

        private void Grid_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (filling)
                return;
            Field field = e.Row != null ? e.Row.Tag as Field : null;
            // Text typed into a row is a value of the field's type (a number for a number field), as a typed editor gives it;
            // text the field cannot hold (no number, or one too large for it) is refused, and the row shows the old value again.
            Record typed = new Record(record != null && record.Fields != null ? record.Fields : fields);
            if (field != null && e.Value is string)
            {
                if (!typed.SetFldFromStr(field.FieldName, (string)e.Value))
                {
                    e.Row.Properties.Value = record != null ? record.GetValue(field.FieldName) : null;
                    return;
                }
                e = new CellValueChangedEventArgs(e.Row, typed.GetValue(field.FieldName));
            }
            if (record != null && field != null)
                record.SetValue(field.FieldName, e.Value);
            FieldVlalueChanged?.Invoke(this, e);
        }
    }
}
