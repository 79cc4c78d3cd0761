// Stand-in for the GIS SDK's modify field.
namespace RalteTec.GeoObjects.Info
{
    /// <summary>A dialog listing a record's fields with their values to edit; on OK, Record holds the edited copy.</summary>
    public class ModifyField : System.Windows.Forms.Form
    {
        private readonly System.Windows.Forms.DataGridView grid = new System.Windows.Forms.DataGridView();

        public ModifyField(RalteTec.GeoObjects.Att.Record orgRecord)
        {
            Record = orgRecord != null ? orgRecord.Clone() : new RalteTec.GeoObjects.Att.Record();
            Text = "Modify field values";
            ClientSize = new System.Drawing.Size(360, 300);
            grid.Dock = System.Windows.Forms.DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.Columns.Add("Field", "Field");
            grid.Columns.Add("Value", "Value");
            grid.Columns[0].ReadOnly = true;
            RalteTec.GeoObjects.Att.Fields fields = Record.Fields;
            for (int i = 0; fields != null && i < fields.Count; i++)
            {
                string name = fields.GetItem(i).FieldName;
                grid.Rows.Add(name, Record.GetFldToStr(name));
            }
            var buttons = new System.Windows.Forms.FlowLayoutPanel { Dock = System.Windows.Forms.DockStyle.Bottom, Height = 34, FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft };
            var cancel = new System.Windows.Forms.Button { Text = "Cancel", DialogResult = System.Windows.Forms.DialogResult.Cancel };
            var ok = new System.Windows.Forms.Button { Text = "OK", DialogResult = System.Windows.Forms.DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(grid);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            FormClosing += (s, e) =>
            {
                if (DialogResult == System.Windows.Forms.DialogResult.OK)
                    Apply();
            };
        }

        /// <summary>Writes the values shown into Record.</summary>
        private void Apply()
        {
            foreach (System.Windows.Forms.DataGridViewRow row in grid.Rows)
                Record.SetFldFromStr(System.Convert.ToString(row.Cells[0].Value), System.Convert.ToString(row.Cells[1].Value));
        }

        public RalteTec.GeoObjects.Att.Record Record { get; set; }
    }
}
