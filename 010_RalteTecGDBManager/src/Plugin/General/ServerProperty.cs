using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Config;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 数据源属性：名称、类型、地址、用户与数据库数目
    /// </summary>
    internal class ServerProperty : GDBDialog
    {
        private readonly Server server;

        public ServerProperty(Server server)
        {
            this.server = server;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = Resources.String_Properties + " - " + server.SvrName;
            SvcInfo info = SvcConfig.Get(server.SvrName);
            AddRow(Resources.String_Name, ReadOnly(server.SvrName));
            AddRow(Resources.String_Type, ReadOnly(server.ConnectType.ToString()));
            AddRow(Resources.String_Address, ReadOnly(info != null ? info.DNSName : ""));
            AddRow(Resources.String_UserName, ReadOnly(server.LogIn[0]));
            AddRow(Resources.String_DatabaseCount, ReadOnly(server.GDBIDs != null ? server.GDBIDs.Count.ToString() : "0"));
            AddRow("URL", ReadOnly(server.URL));
            AddButtons(false);
        }

        private static TextEdit ReadOnly(string text)
        {
            var edit = new TextEdit { Text = text };
            edit.Properties.ReadOnly = true;
            return edit;
        }
    }
}
