// Stand-in for the GIS SDK's attribute view: a grid of the attributes of a vector class (all rows, or those a
// query selected), one row per object, edits written back to the class.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;

namespace RalteTec.GISControl
{
    public class AttControl : UserControl
    {
        public delegate void AttLBtDownEventHandler(object sender, AttCommEventArgs e);

        private readonly DataGridView grid = new DataGridView();
        private readonly List<long> oids = new List<long>();
        private IVectorCls cls;
        private RecordSet recordSet;
        private bool filling;

        public AttControl()
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersWidth = 60;
            grid.CellMouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Left && AttLButtonDown != null)
                    AttLButtonDown(this, new AttCommEventArgs(e.RowIndex));
            };
            grid.CellValueChanged += (s, e) => WriteBack(e.RowIndex, e.ColumnIndex);
            // Text a cell of a typed value cannot take (no number for a number, no date for a date) is refused: the edit is given
            // up and the cell shows the field's value again, the grid keeping the keys its edit had (Mono leaves them nowhere).
            grid.DataError += (s, e) =>
            {
                bool typing = grid.ContainsFocus;
                grid.CancelEdit();
                if (typing)
                    grid.Focus();
            };
            Controls.Add(grid);
        }

        public event AttLBtDownEventHandler AttLButtonDown;

        public bool AllowHideCol { get; set; }
        public bool SelectionAlways { get; set; }

        public bool EditEnable
        {
            get { return !grid.ReadOnly; }
            set { grid.ReadOnly = !value; }
        }

        public int RowHeight
        {
            get { return grid.RowTemplate.Height; }
            set { grid.RowTemplate.Height = value; }
        }

        public void SetXCls(IVectorCls xCls)
        {
            SetXCls(xCls, null);
        }

        /// <summary>Shows the class's rows (only those of the record set when one is given).</summary>
        public void SetXCls(IVectorCls xCls, RecordSet rs)
        {
            // An edit still open ends in the rows it was typed in (its value written, or refused) before they go.
            grid.EndEdit();
            cls = xCls;
            recordSet = rs;
            filling = true;
            grid.Rows.Clear();
            grid.Columns.Clear();
            oids.Clear();
            Fields fields = cls != null ? cls.Fields : null;
            if (fields != null && (rs != null || cls.Select((QueryDef)null) != null))
            {
                for (int i = 0; i < fields.Count; i++)
                    grid.Columns.Add(fields.GetItem(i).FieldName, fields.GetItem(i).FieldName);
                // A class without attribute fields still shows one row per object (rows need a column).
                if (fields.Count == 0)
                    grid.Columns[grid.Columns.Add("OID", "OID")].ReadOnly = true;
                RecordSet rows = rs ?? cls.Select((QueryDef)null);
                for (rows.MoveFirst(); !rows.IsEOF; rows.MoveNext())
                {
                    Record att = rows.Att;
                    var values = new object[fields.Count == 0 ? 1 : (int)fields.Count];
                    values[0] = rows.CurrentID;
                    for (int i = 0; i < fields.Count; i++)
                        values[i] = att != null ? att.get_FldVal(fields.GetItem(i).FieldName) : null;
                    int row = grid.Rows.Add(values);
                    grid.Rows[row].HeaderCell.Value = rows.CurrentID.ToString();
                    oids.Add(rows.CurrentID);
                }
            }
            filling = false;
        }

        /// <summary>The class and record set shown; false when no class is shown.</summary>
        public bool GetXCls(ref IVectorCls xCls, ref RecordSet rs)
        {
            xCls = cls;
            rs = recordSet;
            return cls != null;
        }

        /// <summary>The object id shown in a row, or -1.</summary>
        public long GetOIDByRow(int row)
        {
            return row >= 0 && row < oids.Count ? oids[row] : -1;
        }

        private void WriteBack(int row, int column)
        {
            if (filling || cls == null || row < 0 || row >= oids.Count || column < 0 || grid.Columns[column].ReadOnly)
                return;
            Record att = cls.GetAtt(oids[row]) ?? new Record(cls.Fields);
            // Text the field cannot hold is refused: nothing is written, and the cell shows the field's value again.
            if (!att.SetFldFromStr(grid.Columns[column].Name, Convert.ToString(grid.Rows[row].Cells[column].Value)))
            {
                filling = true;
                grid.Rows[row].Cells[column].Value = att.get_FldVal(grid.Columns[column].Name);
                filling = false;
                return;
            }
            cls.UpdateAtt(oids[row], att);
        }
    }
}
