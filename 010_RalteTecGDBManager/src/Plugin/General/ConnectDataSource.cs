using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 数据源登录对话框：输入用户名和密码连接数据源
    /// </summary>
    internal class ConnectDataSource : GDBDialog
    {
        /// <summary>是否记住登录信息</summary>
        internal static bool RememberPswd { get; set; }
        /// <summary>最近一次记住的登录："数据源|用户名"</summary>
        internal static string ServerLoginfo { get; set; }

        private readonly string dsName;
        private TextEdit textEdit_User;
        private TextEdit textEdit_Password;
        private CheckEdit checkEdit_Remember;

        public ConnectDataSource(string dsName)
        {
            this.dsName = dsName;
            InitializeComponent();
            if (RememberPswd && !string.IsNullOrEmpty(ServerLoginfo))
            {
                string[] login = ServerLoginfo.Split('|');
                if (login.Length == 2 && string.Compare(login[0], dsName, true) == 0)
                    textEdit_User.Text = login[1];
            }
        }

        /// <summary>登录成功后的数据源连接</summary>
        internal Server ConnectedServer { get; private set; }

        private void InitializeComponent()
        {
            Text = Resources.String_Connect + " " + dsName;
            textEdit_User = AddRow(Resources.String_UserName, new TextEdit { Name = "textEdit_User" });
            textEdit_Password = AddRow(Resources.String_Password, new TextEdit { Name = "textEdit_Password" });
            textEdit_Password.Properties.PasswordChar = '*';
            checkEdit_Remember = AddRow("", new CheckEdit { Name = "checkEdit_Remember", Text = Resources.String_RememberPassword, Checked = RememberPswd });
            AddButtons(true);
        }

        protected override bool Apply()
        {
            var svr = new Server();
            if (!svr.Connect(dsName, textEdit_User.Text, textEdit_Password.Text))
            {
                XMessageBox.Information(Resources.String_ConnectFailed);
                return false;
            }
            ConnectedServer = svr;
            RememberPswd = checkEdit_Remember.Checked;
            ServerLoginfo = RememberPswd ? dsName + "|" + textEdit_User.Text : null;
            return true;
        }
    }
}
