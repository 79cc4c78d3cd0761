// Stand-in for the GIS SDK's geodatabase save dialog: browses the data sources, databases and feature datasets (and the
// disk's folders where the filter names files) and returns, as FileName, the URL of a class of the chosen filter
// entry's kind (GDBP://source/database[/ds/dataset]/kind/name) named in the name box, in the database or dataset
// chosen, or of the class picked in the list (a file path in the folder chosen). An existing class is refused unless
// CanOverwrite, and then replaced only when the user says so.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GeoDataBase;

namespace RalteTec.UI.Controls
{
    public class GDBSaveFileDialog : System.Windows.Forms.Form
    {
        private readonly GDBCatalogBrowser browser = new GDBCatalogBrowser { Name = "catalogBrowser" };
        private readonly TextBox textBox_Name = new TextBox { Name = "textBox_Name" };
        private readonly ComboBox comboBox_Filter = new ComboBox { Name = "comboBox_Filter", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Button button_OK = new Button { Name = "button_OK", Text = "保存" };
        private readonly Button button_Cancel = new Button { Name = "button_Cancel", Text = "取消", DialogResult = DialogResult.Cancel };
        private List<string[]> filters = new List<string[]>();

        public GDBSaveFileDialog()
        {
            Text = "保存";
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
                GDBCatalogBrowser.Entry chosen = browser.SelectedEntries.FirstOrDefault(en => !en.IsContainer);
                if (chosen != null)
                    textBox_Name.Text = chosen.Name;
            };
            browser.ItemActivated += delegate { button_OK.PerformClick(); };
            button_OK.Click += delegate { Save(); };
        }

        /// <summary>The dialog's title (its caption).</summary>
        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }
        public bool CanOverwrite { get; set; }
        public string FileName { get; set; }
        public string Filter { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            filters = GDBCatalogBrowser.ParseFilter(Filter);
            browser.ShowFolders = filters.Any(f => f[1].Contains("*"));
            browser.Reload();
            comboBox_Filter.Items.AddRange(filters.Select(f => (object)f[0]).ToArray());
            comboBox_Filter.SelectedIndex = 0;
            // A name given beforehand opens its database or dataset and stands in the name box.
            if (!string.IsNullOrEmpty(FileName) && browser.Navigate(FileName))
                textBox_Name.Text = FileName.Substring(FileName.LastIndexOfAny(new[] { '/', '\\' }) + 1);
            ActiveControl = textBox_Name;
        }

        /// <summary>
        /// Takes the name box: a database, dataset or folder of that name opens in the browser; a class listed, a new
        /// name (in the chosen database or dataset, or folder) or a full URL or path is returned as FileName.
        /// </summary>
        private void Save()
        {
            string text = textBox_Name.Text.Trim();
            if (text.Length == 0)
            {
                MessageBox.Show(this, "请输入名称。", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            GDBCatalogBrowser.Entry entry = browser.Find(text);
            // A class of another kind leaves the name free for a new one of the chosen kind.
            if (entry != null && !entry.IsContainer && !browser.Passes(entry))
                entry = null;
            if (entry != null && entry.IsContainer)
            {
                browser.Navigate(entry.Path);
                textBox_Name.Text = "";
                textBox_Name.Focus();
                return;
            }
            string path;
            bool exists = entry != null;
            if (entry != null)
            {
                path = entry.Path;
            }
            else if (text.StartsWith("GDBP://", StringComparison.OrdinalIgnoreCase))
            {
                // A new class named by its whole URL: its database must be there and the URL must end in kind/name.
                string[] parts = text.TrimEnd('/').Split('/');
                XClsType type = parts.Length >= 6 ? GdbUrl.TypeOf(parts[parts.Length - 2]) : XClsType.Unknown;
                DataBase db = DataBase.OpenByURL(text);
                if (db == null || type == XClsType.Unknown || type == XClsType.FeatureDataSet)
                {
                    MessageBox.Show(this, "“" + text + "”不是可以保存的类。", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                path = text.TrimEnd('/');
                exists = db.XClsIsExist(type, parts[parts.Length - 1]) > 0;
            }
            else if (Path.IsPathRooted(text))
            {
                if (!Directory.Exists(Path.GetDirectoryName(text)))
                {
                    MessageBox.Show(this, "找不到“" + Path.GetDirectoryName(text) + "”。", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                path = Path.HasExtension(text) ? text : text + browser.NewFileExtension;
                exists = File.Exists(path);
            }
            else
            {
                GDBCatalogBrowser.Entry container = browser.Container;
                bool inGdb = container != null && (container.Kind == GDBCatalogBrowser.Kind.DataBase || container.Kind == GDBCatalogBrowser.Kind.DataSet);
                bool inFolder = container != null && container.Kind == GDBCatalogBrowser.Kind.Folder;
                if (text.IndexOfAny(new[] { '/', '\\', ';', '|' }) >= 0)
                {
                    MessageBox.Show(this, "名称“" + text + "”不能含有 / \\ ; |。", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if ((inGdb && browser.NewClassType == XClsType.Unknown) || (inFolder && browser.NewFileExtension.Length == 0) || (!inGdb && !inFolder))
                {
                    MessageBox.Show(this, "请选择保存" + comboBox_Filter.Text + "的" + (browser.NewClassType == XClsType.Unknown ? "文件夹" : "数据库或数据集") + "。", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (inGdb)
                {
                    path = container.Path + "/" + ClsCore.UrlSegment(browser.NewClassType) + "/" + text;
                    // A class of that kind and name elsewhere in the database takes the name too.
                    DataBase db = DataBase.OpenByURL(container.Path);
                    exists = db != null && db.XClsIsExist(browser.NewClassType, text) > 0;
                }
                else
                {
                    path = Path.Combine(container.Path, Path.HasExtension(text) ? text : text + browser.NewFileExtension);
                    exists = File.Exists(path);
                }
            }
            if (exists)
            {
                if (!CanOverwrite)
                {
                    MessageBox.Show(this, "“" + text + "”已存在，请输入新的名称。", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (MessageBox.Show(this, "“" + text + "”已存在，要替换它吗？", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
            }
            FileName = path;
            DialogResult = DialogResult.OK;
        }
    }
}
