// Stand-in for the GIS SDK's param edit control.
namespace RalteTec.Desktop.UI.Controls
{
    public class ParamEditControl : System.Windows.Forms.UserControl
    {
        public delegate void ParamSetHandler();

        // The parameter document edited in place: one grid row per element holding a value (its path and its text).
        private System.Xml.XmlDocument param;
        private bool changed;
        private readonly System.Windows.Forms.DataGridView grid = new System.Windows.Forms.DataGridView
        {
            Dock = System.Windows.Forms.DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill
        };

        public ParamEditControl()
        {
            grid.Columns.Add("Param", "Parameter");
            grid.Columns.Add("Value", "Value");
            grid.Columns[0].ReadOnly = true;
            grid.CellValueChanged += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex != 1)
                    return;
                var element = grid.Rows[e.RowIndex].Tag as System.Xml.XmlElement;
                if (element == null)
                    return;
                element.InnerText = System.Convert.ToString(grid.Rows[e.RowIndex].Cells[1].Value);
                changed = true;
                ParamValueChanged?.Invoke();
            };
            Controls.Add(grid);
        }

        public bool Init(System.Xml.XmlDocument frameParam, System.Xml.XmlDocument edit, RalteTec.GeoMap.SystemLibrary systemLibrary)
        {
            if (frameParam == null || edit == null)
                return false;
            Bind(frameParam);
            return true;
        }
        public void Init(string frameParamXml, string xmlStr, RalteTec.GeoMap.SystemLibrary systemLibrary)
        {
            var doc = new System.Xml.XmlDocument();
            if (!string.IsNullOrEmpty(frameParamXml))
                doc.LoadXml(frameParamXml);
            Bind(doc);
        }

        /// <summary>Lists the value elements of the document.</summary>
        private void Bind(System.Xml.XmlDocument doc)
        {
            param = doc;
            changed = false;
            grid.Rows.Clear();
            if (doc.DocumentElement != null)
                AddRows(doc.DocumentElement, "");
        }

        private void AddRows(System.Xml.XmlElement element, string path)
        {
            bool leaf = true;
            foreach (System.Xml.XmlNode child in element.ChildNodes)
            {
                if (child is System.Xml.XmlElement)
                {
                    leaf = false;
                    AddRows((System.Xml.XmlElement)child, path + element.Name + "/");
                }
            }
            if (leaf && element != element.OwnerDocument.DocumentElement)
            {
                int row = grid.Rows.Add(path.Substring(path.IndexOf('/') + 1) + element.Name, element.InnerText);
                grid.Rows[row].Tag = element;
            }
        }

        public bool IsChanged()
        {
            return changed;
        }
        /// <summary>The parameter document as it now is (XML).</summary>
        public string Save()
        {
            changed = false;
            return param != null ? param.OuterXml : "";
        }
        public event RalteTec.Desktop.UI.Controls.ParamEditControl.ParamSetHandler ParamValueChanged;
        /// <summary>Shows every parameter row.</summary>
        public void ExpandAll()
        {
            foreach (System.Windows.Forms.DataGridViewRow row in grid.Rows)
                row.Visible = true;
        }
    }
}
