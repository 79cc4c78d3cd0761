// Stand-in for the GIS SDK's geodatabase folder dialog: a tree of the data sources, databases and feature datasets
// (and the disk's folders) from which the folder type lets a database, a dataset or a disk folder be chosen; returns
// it as SelectedPath (GDBP://source/database[/ds/dataset], or the folder's path).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.UI.Controls
{
    public class GDBSelectFolderDialog : System.Windows.Forms.Form
    {
        private readonly GDBCatalogBrowser browser = new GDBCatalogBrowser { Name = "catalogBrowser", TreeOnly = true };
        private readonly TextBox textBox_Path = new TextBox { Name = "textBox_Path" };
        private readonly Button button_OK = new Button { Name = "button_OK", Text = "确定" };
        private readonly Button button_Cancel = new Button { Name = "button_Cancel", Text = "取消", DialogResult = DialogResult.Cancel };

        public GDBSelectFolderDialog()
        {
            Text = "选择目录";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 420);
            browser.SetBounds(8, 8, 404, 330);
            browser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(browser);
            Controls.Add(new Label { Text = "路径：", Location = new Point(8, 351), Size = new Size(60, 20), Anchor = AnchorStyles.Left | AnchorStyles.Bottom });
            textBox_Path.SetBounds(70, 348, 342, 22);
            textBox_Path.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            button_OK.SetBounds(226, 384, 90, 26);
            button_Cancel.SetBounds(322, 384, 90, 26);
            button_OK.Anchor = button_Cancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            Controls.AddRange(new Control[] { textBox_Path, button_OK, button_Cancel });
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            browser.ContainerChanged += delegate
            {
                textBox_Path.Text = browser.Container != null && Allows(browser.Container.Kind) ? browser.Container.Path : "";
            };
            button_OK.Click += delegate { Choose(); };
        }

        /// <summary>The dialog's title (its caption).</summary>
        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }
        public FolderType FolderType { get; set; }
        public string SelectedPath { get; set; }

        /// <summary>Databases may be chosen unless the type asks for a disk folder only.</summary>
        private bool DataBases
        {
            get { return FolderType != FolderType.FileFolder && FolderType != FolderType.Custom; }
        }

        /// <summary>Datasets too, unless the type asks for a database.</summary>
        private bool DataSets
        {
            get { return DataBases && FolderType != FolderType.GDB && FolderType != FolderType.IGDS && FolderType != FolderType.GDBFolder; }
        }

        /// <summary>Disk folders for the types that take a folder, a result folder or a directory.</summary>
        private bool Folders
        {
            get
            {
                switch (FolderType)
                {
                    case FolderType.FileFolder:
                    case FolderType.Custom:
                    case FolderType.DIRECTORY:
                    case FolderType.G3DSectionFold:
                    case FolderType.ResultFolder:
                    case FolderType.All:
                    case FolderType.XCATALOG_USERDEFINEDB:
                        return true;
                    default:
                        return false;
                }
            }
        }

        private bool Allows(GDBCatalogBrowser.Kind kind)
        {
            return (kind == GDBCatalogBrowser.Kind.DataBase && DataBases) || (kind == GDBCatalogBrowser.Kind.DataSet && DataSets) || (kind == GDBCatalogBrowser.Kind.Folder && Folders);
        }

        /// <summary>What the type lets be chosen, in words.</summary>
        private string What
        {
            get
            {
                string gdb = DataSets ? "数据库或数据集" : "数据库";
                return !DataBases ? "文件夹" : Folders ? gdb + "，或文件夹" : gdb;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            browser.ShowSources = DataBases;
            browser.ShowDataSets = DataSets;
            browser.ShowFolders = Folders;
            browser.Reload();
            // The path given beforehand opens in the tree.
            if (!string.IsNullOrEmpty(SelectedPath) && browser.Navigate(SelectedPath))
                textBox_Path.Text = browser.Container.Path;
        }

        /// <summary>Takes the path box (the tree's choice, or a typed URL or path) when it names a folder of the type's kinds.</summary>
        private void Choose()
        {
            string text = textBox_Path.Text.Trim();
            GDBCatalogBrowser.Entry entry = text.Length > 0 ? browser.Find(text) : null;
            if (entry == null || !Allows(entry.Kind))
            {
                MessageBox.Show(this, text.Length > 0 && entry == null ? "找不到“" + text + "”。" : "请选择" + What + "。", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SelectedPath = entry.Path;
            DialogResult = DialogResult.OK;
        }
    }
}
