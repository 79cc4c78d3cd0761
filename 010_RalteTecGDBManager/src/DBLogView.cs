using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using RalteTec.GeoDataBase;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// 数据库日志视图：列出某数据库某类日志的记录，可导出为文本文件
    /// </summary>
    internal class DBLogView : XtraUserControl
    {
        private readonly DataTable table = new DataTable();
        private GridControl gridControl1;
        private GridView gridView1;

        public DBLogView()
        {
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Log", typeof(string));
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
            gridView1 = new GridView();
            gridControl1.MainView = gridView1;
            gridControl1.ViewCollection.Add(gridView1);
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            Controls.Add(gridControl1);
            gridControl1.DataSource = table;
            Name = "DBLogView";
        }

        /// <summary>显示日志</summary>
        internal void DisplayLogs(DataBase db, LogType type)
        {
            table.Rows.Clear();
            foreach (string[] log in GetLogs(db, type))
                table.Rows.Add(int.Parse(log[0]), log[1]);
        }

        private static List<string[]> GetLogs(DataBase db, LogType type)
        {
            var logs = new List<string[]>();
            if (db != null && db.LogMng != null)
            {
                foreach (int id in db.LogMng.GetLogIDs(type, ""))
                    logs.Add(new[] { id.ToString(), db.LogMng.GetLog(id) });
            }
            return logs;
        }

        /// <summary>把日志导出为文本文件（每行一条）</summary>
        internal void ExportLogs(DataBase db, LogType type)
        {
            using (var dlg = new SaveFileDialog { Filter = Resources.String_TextFile + "(*.txt)|*.txt" })
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                var lines = new List<string>();
                foreach (string[] log in GetLogs(db, type))
                    lines.Add(log[0] + "\t" + log[1]);
                File.WriteAllLines(dlg.FileName, lines.ToArray());
            }
        }
    }
}
