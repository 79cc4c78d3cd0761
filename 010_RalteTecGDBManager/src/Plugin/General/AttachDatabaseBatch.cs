using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 批量附加数据库：选择多个数据文件，每个文件一行（名称、数据文件）
    /// </summary>
    internal class AttachDatabaseBatch : GDBDialog
    {
        private readonly DataTable table = new DataTable();
        private GridControl gridControl1;
        private GridView gridView1;
        private SimpleButton button_AddFiles;

        public AttachDatabaseBatch()
        {
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("DataFile", typeof(string));
            InitializeComponent();
        }

        /// <summary>要附加的数据库：第0列名称，第1列数据文件</summary>
        internal DataTable DBsDataTable { get { return table; } }

        private void InitializeComponent()
        {
            Text = Resources.String_AttachDatabaseBatched;
            gridControl1 = new GridControl { Name = "gridControl1" };
            gridView1 = new GridView();
            gridControl1.MainView = gridView1;
            gridControl1.ViewCollection.Add(gridView1);
            gridView1.GridControl = gridControl1;
            AddWide(gridControl1, 180);
            gridControl1.DataSource = table;
            button_AddFiles = AddRow("", new SimpleButton { Name = "button_AddFiles", Text = Resources.String_Add });
            button_AddFiles.Click += delegate { AddFiles(); };
            AddButtons(true);
        }

        private void AddFiles()
        {
            using (var dlg = new OpenFileDialog { Multiselect = true, Filter = Resources.String_DataFile + "(*.hdf)|*.hdf|*.*|*.*" })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    foreach (string file in dlg.FileNames)
                        table.Rows.Add(Path.GetFileNameWithoutExtension(file), file);
                }
            }
        }

        protected override bool Apply()
        {
            return table.Rows.Count > 0;
        }
    }
}
