using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 删除数据库（关系数据库数据源）：确认后从数据源删除数据库
    /// </summary>
    internal class DeleteGeoDataBase : GDBDialog
    {
        private readonly IApplication app;
        private readonly Server server;
        private readonly string gdbName;

        public DeleteGeoDataBase(IApplication app, Server server, string gdbName)
        {
            this.app = app;
            this.server = server;
            this.gdbName = gdbName;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = Resources.String_Delete + " " + gdbName;
            AddWide(new LabelControl { Text = Resources.String_DeleteGDBQuestion, AutoSize = false }, 40);
            AddRow(Resources.String_DatabaseName, new TextEdit { Text = gdbName, Enabled = false });
            AddButtons(true);
        }

        protected override bool Apply()
        {
            DataBase db = server.OpenGDB(gdbName);
            if (db != null)
                db.Close();
            if (!server.DeleteGDB(gdbName))
            {
                XMessageBox.Information(Resources.String_DeleteFailed + Resources.String_DataIsBeingUsed);
                return false;
            }
            return true;
        }
    }
}
