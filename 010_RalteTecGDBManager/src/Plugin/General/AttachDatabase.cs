using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Config;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 附加数据库：选择数据文件（及日志文件），给出数据库名称
    /// </summary>
    internal class AttachDatabase : GDBDialog
    {
        private readonly Server server;
        private TextEdit textEdit_Name;
        private ButtonEdit buttonEdit_DataFile;
        private TextEdit textEdit_LogFile;
        private CheckEdit checkEdit_ForcedGUID;
        private TextEdit textEdit_SQLPassword;

        public AttachDatabase(Server server)
        {
            this.server = server;
            InitializeComponent();
        }

        internal string DBName { get { return textEdit_Name.Text.Trim(); } }
        internal string DBDataFile { get { return buttonEdit_DataFile.Text; } }
        internal string DBLogFile { get { return textEdit_LogFile.Text; } }
        internal bool ForcedGUID { get { return checkEdit_ForcedGUID.Checked; } }
        /// <summary>SQL Server 下为同名登录设置的密码（空则不建登录）</summary>
        internal string SQLPassword { get { return textEdit_SQLPassword.Text; } }

        /// <summary>SQL Server 的连接串（数据源地址上的 master 库）</summary>
        internal string ConnectText
        {
            get
            {
                SvcInfo info = SvcConfig.Get(server.SvrName);
                return "Data Source=" + (info != null ? info.DNSName : "") + ";Initial Catalog=master;User ID=" + server.LogIn[0] + ";Password=" + server.LogIn[1];
            }
        }

        private void InitializeComponent()
        {
            Text = Resources.String_AttachDatabase;
            buttonEdit_DataFile = AddRow(Resources.String_DataFile, new ButtonEdit { Name = "buttonEdit_DataFile" });
            buttonEdit_DataFile.Properties.Buttons.Add(new EditorButton());
            buttonEdit_DataFile.ButtonClick += delegate { BrowseFile(); };
            textEdit_Name = AddRow(Resources.String_DatabaseName, new TextEdit { Name = "textEdit_Name" });
            textEdit_LogFile = AddRow(Resources.String_LogFile, new TextEdit { Name = "textEdit_LogFile" });
            checkEdit_ForcedGUID = AddRow("", new CheckEdit { Name = "checkEdit_ForcedGUID", Text = Resources.String_ForcedGUID });
            textEdit_SQLPassword = AddRow(Resources.String_Password, new TextEdit { Name = "textEdit_SQLPassword" });
            textEdit_SQLPassword.Properties.PasswordChar = '*';
            textEdit_SQLPassword.Enabled = server.ConnectType == ConnectType.DBSQLServer;
            AddButtons(true);
        }

        private void BrowseFile()
        {
            using (var dlg = new OpenFileDialog { Filter = Resources.String_DataFile + "(*.hdf)|*.hdf|*.*|*.*" })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    buttonEdit_DataFile.Text = dlg.FileName;
                    if (textEdit_Name.Text.Length == 0)
                        textEdit_Name.Text = Path.GetFileNameWithoutExtension(dlg.FileName);
                }
            }
        }

        protected override bool Apply()
        {
            if (DBName.Length == 0 || DBDataFile.Length == 0)
            {
                XMessageBox.Information(Resources.String_NameEmptyOrExist);
                return false;
            }
            return true;
        }
    }
}
