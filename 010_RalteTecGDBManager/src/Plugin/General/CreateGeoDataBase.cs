using System.IO;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Config;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 新建数据库：名称、数据文件与日志文件
    /// </summary>
    internal class CreateGeoDataBase : GDBDialog
    {
        private readonly Server server;
        private TextEdit textEdit_Name;
        private TextEdit textEdit_DataFile;
        private TextEdit textEdit_LogFile;

        public CreateGeoDataBase(Server server)
        {
            this.server = server;
            InitializeComponent();
        }

        /// <summary>新数据库的ID（成功后）</summary>
        internal int GdbID { get; private set; }

        private void InitializeComponent()
        {
            Text = Resources.String_CreateDatabase;
            textEdit_Name = AddRow(Resources.String_DatabaseName, new TextEdit { Name = "textEdit_Name" });
            textEdit_DataFile = AddRow(Resources.String_DataFile, new TextEdit { Name = "textEdit_DataFile" });
            textEdit_LogFile = AddRow(Resources.String_LogFile, new TextEdit { Name = "textEdit_LogFile" });
            textEdit_Name.EditValueChanged += delegate
            {
                // The files default to <current folder>/<name>.hdf and .log until the user types other paths.
                string folder = EnvConfig.GisEnv.Cur;
                textEdit_DataFile.Text = Path.Combine(folder, textEdit_Name.Text + ".hdf");
                textEdit_LogFile.Text = Path.Combine(folder, textEdit_Name.Text + ".log");
            };
            AddButtons(true);
        }

        protected override bool Apply()
        {
            string name = textEdit_Name.Text.Trim();
            if (name.Length == 0)
            {
                XMessageBox.Information(Resources.String_NameEmptyOrExist);
                return false;
            }
            int id = server.CreateGDB(name, textEdit_DataFile.Text, textEdit_LogFile.Text);
            if (id <= 0)
            {
                XMessageBox.Information(id == -1003 ? Resources.String_DataBaseExist : Resources.String_CreateFailed);
                return false;
            }
            GdbID = id;
            return true;
        }
    }
}
