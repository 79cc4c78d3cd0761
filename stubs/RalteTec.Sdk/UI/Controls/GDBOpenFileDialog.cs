// Stand-in for the GIS SDK's geodatabase open dialog: browses the data sources, databases and feature datasets (and the
// disk's folders where the filter names files), lists the classes (files) of the kinds the chosen filter entry lets
// through, and returns the chosen ones as GDBP://source/database[/ds/dataset]/kind/name URLs (file paths): FileName
// the first, FileNames all of them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RalteTec.UI.Controls
{
    public class GDBOpenFileDialog : System.Windows.Forms.Form
    {
        private readonly GDBCatalogBrowser browser = new GDBCatalogBrowser { Name = "catalogBrowser" };
        private readonly TextBox textBox_Name = new TextBox { Name = "textBox_Name" };
        private readonly ComboBox comboBox_Filter = new ComboBox { Name = "comboBox_Filter", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Button button_OK = new Button { Name = "button_OK", Text = "打开" };
        private readonly Button button_Cancel = new Button { Name = "button_Cancel", Text = "取消", DialogResult = DialogResult.Cancel };
        private List<string[]> filters = new List<string[]>();

        public GDBOpenFileDialog()
        {
            Text = "打开";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(620, 400);
            browser.SetBounds(8, 8, 604, 308);
            browser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(browser);
            Controls.Add(new Label { Text = "名称：", Location = new Point(8, 329), Size = new Size(80, 20), Anchor = AnchorStyles.Left | AnchorStyles.Bottom });
            Controls.Add(new Label { Text = "类型：", Location = new Point(8, 364), Size = new Size(80, 20), Anchor = AnchorStyles.Left | AnchorStyles.Bottom });
            textBox_Name.SetBounds(90, 326, 420, 22);
            comboBox_Filter.SetBounds(90, 361, 420, 22);
            button_OK.SetBounds(522, 324, 90, 26);
            button_Cancel.SetBounds(522, 359, 90, 26);
            foreach (Control c in new Control[] { textBox_Name, comboBox_Filter })
                c.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            foreach (Control c in new Control[] { button_OK, button_Cancel })
                c.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            Controls.AddRange(new Control[] { textBox_Name, comboBox_Filter, button_OK, button_Cancel });
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            comboBox_Filter.SelectedIndexChanged += delegate
            {
                if (comboBox_Filter.SelectedIndex >= 0)
                    browser.SetKinds(filters[comboBox_Filter.SelectedIndex][1]);
            };
            browser.ItemsSelected += delegate
            {
                List<GDBCatalogBrowser.Entry> chosen = browser.SelectedEntries.Where(en => !en.IsContainer).ToList();
                if (chosen.Count > 0)
                    textBox_Name.Text = string.Join(";", chosen.Select(en => en.Name).ToArray());
            };
            browser.ItemActivated += delegate { button_OK.PerformClick(); };
            button_OK.Click += delegate { Open(); };
        }

        /// <summary>The dialog's title (its caption).</summary>
        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }
        public string FileName { get; set; }
        public string[] FileNames { get; set; }
        public string Filter { get; set; }
        public string InitialDirectory { get; set; }
        public bool Multiselect { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            filters = GDBCatalogBrowser.ParseFilter(Filter);
            browser.ShowFolders = filters.Any(f => f[1].Contains("*"));
            browser.MultiSelect = Multiselect;
            browser.Reload();
            comboBox_Filter.Items.AddRange(filters.Select(f => (object)f[0]).ToArray());
            comboBox_Filter.SelectedIndex = 0;
            browser.Navigate(InitialDirectory);
            ActiveControl = textBox_Name;
        }

        /// <summary>
        /// Takes what the name box names (names in the chosen container, or URLs and paths; several, ';' apart, where
        /// Multiselect allows): a database, dataset or folder opens in the browser; classes and files of the filter's
        /// kinds are returned; anything else is refused.
        /// </summary>
        private void Open()
        {
            string text = textBox_Name.Text.Trim();
            string kind = comboBox_Filter.Text;
            List<string> names = (Multiselect ? text.Split(';') : new[] { text }).Select(n => n.Trim()).Where(n => n.Length > 0).ToList();
            if (names.Count == 0)
            {
                MessageBox.Show(this, "请选择要打开的" + kind + "。", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var picked = new List<string>();
            foreach (string name in names)
            {
                GDBCatalogBrowser.Entry entry = browser.Find(name);
                if (entry == null)
                {
                    MessageBox.Show(this, "找不到“" + name + "”。", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (entry.IsContainer)
                {
                    browser.Navigate(entry.Path);
                    textBox_Name.Text = "";
                    textBox_Name.Focus();
                    return;
                }
                if (!browser.Passes(entry))
                {
                    MessageBox.Show(this, "“" + name + "”是" + GDBCatalogBrowser.KindText(entry) + "，不在“" + kind + "”之列。", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                picked.Add(entry.Path);
            }
            FileNames = picked.ToArray();
            FileName = picked[0];
            DialogResult = DialogResult.OK;
        }
    }
}
