// Stand-in for the GIS SDK's sqlrecords.
namespace RalteTec.Desktop.UI.Controls
{
    /// <summary>A dialog listing the saved SQL expressions (by description) to load one; AddSqlRecord saves one (kept for the session).</summary>
    public class SQLrecords : System.Windows.Forms.Form
    {
        private static readonly System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> records = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
        private readonly System.Windows.Forms.ListBox list = new DevExpress.XtraEditors.ListBoxControl();

        /// <summary>Saves an expression under a description (replacing one of the same description).</summary>
        public static void AddSqlRecord(object sQLSentenceName, string text)
        {
            string name = System.Convert.ToString(sQLSentenceName);
            lock (records)
            {
                records.RemoveAll(r => r.Key == name);
                records.Add(new System.Collections.Generic.KeyValuePair<string, string>(name, text ?? ""));
            }
        }

        public SQLrecords()
        {
            Text = "SQL records";
            ClientSize = new System.Drawing.Size(320, 260);
            list.Dock = System.Windows.Forms.DockStyle.Fill;
            lock (records)
            {
                foreach (var r in records)
                    list.Items.Add(r.Key);
            }
            var buttons = new System.Windows.Forms.FlowLayoutPanel { Dock = System.Windows.Forms.DockStyle.Bottom, Height = 34, FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft };
            var cancel = new System.Windows.Forms.Button { Text = "Cancel", DialogResult = System.Windows.Forms.DialogResult.Cancel };
            var ok = new System.Windows.Forms.Button { Text = "OK", DialogResult = System.Windows.Forms.DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(list);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            FormClosing += (s, e) =>
            {
                if (DialogResult != System.Windows.Forms.DialogResult.OK)
                    return;
                int i = list.SelectedIndex;
                lock (records)
                {
                    if (i < 0 || i >= records.Count)
                    {
                        e.Cancel = true;
                        return;
                    }
                    SqlDescrib = records[i].Key;
                    SqlExpress = records[i].Value;
                }
            };
        }

        public string SqlDescrib { get; set; }
        public string SqlExpress { get; set; }
    }
}
