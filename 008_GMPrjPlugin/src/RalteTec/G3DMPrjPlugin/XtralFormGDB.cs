using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Config;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.PluginEngine;

namespace RalteTec.G3DMPrjPlugin
{
    /// <summary>
    /// 设置填图关联 GDB：从各数据源的数据库中选择（或输入 URL）。确定后存入填图设置（GDBURL，新建项目的缺省数据库），
    /// 并作为当前打开项目的数据库。
    /// </summary>
    public class XtralFormGDB : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControlGDB;
        private ComboBoxEdit comboBoxEditGDB;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;

        public XtralFormGDB()
        {
            InitializeComponent();
        }

        /// <summary>宿主</summary>
        public IApplication EditHook { get; set; }

        /// <summary>所选数据库 URL</summary>
        public string GDBURL
        {
            get { return comboBoxEditGDB.Text.Trim(); }
            set { comboBoxEditGDB.Text = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControlGDB = new LabelControl();
            this.comboBoxEditGDB = new ComboBoxEdit();
            this.simpleButtonOK = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGDB.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlGDB
            // 
            this.labelControlGDB.Location = new System.Drawing.Point(16, 23);
            this.labelControlGDB.Name = "labelControlGDB";
            this.labelControlGDB.Size = new System.Drawing.Size(60, 14);
            this.labelControlGDB.Text = "关联 GDB：";
            // 
            // comboBoxEditGDB
            // 
            this.comboBoxEditGDB.Location = new System.Drawing.Point(92, 20);
            this.comboBoxEditGDB.Name = "comboBoxEditGDB";
            this.comboBoxEditGDB.Size = new System.Drawing.Size(280, 20);
            this.comboBoxEditGDB.TabIndex = 0;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(216, 58);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 1;
            this.simpleButtonOK.Text = "确定";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(297, 58);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 2;
            this.simpleButtonCancel.Text = "取消";
            this.simpleButtonCancel.Click += new EventHandler(this.simpleButtonCancel_Click);
            // 
            // XtralFormGDB
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(390, 97);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.comboBoxEditGDB);
            this.Controls.Add(this.labelControlGDB);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtralFormGDB";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设置填图关联GDB";
            this.Load += new EventHandler(this.XtralFormGDB_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGDB.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        // 列出可连接的数据源中的数据库；当前项目的数据库（或上次的设置）为缺省
        private void XtralFormGDB_Load(object sender, EventArgs e)
        {
            comboBoxEditGDB.Properties.Items.Clear();
            for (int i = 0; i < SvcConfig.Count; i++)
            {
                SvcInfo info = SvcConfig.Get(i);
                string user, pwd;
                if (!Server.GetLogInfo(info.Name, out user, out pwd))
                    user = pwd = "";
                Server svr = new Server();
                if (!svr.Connect(info.Name, user, pwd))
                    continue;
                foreach (int id in svr.GDBIDs)
                {
                    DataBase db = svr.OpenGDB(id);
                    if (db == null)
                        continue;
                    comboBoxEditGDB.Properties.Items.Add(db.URL);
                    db.Close();
                }
                svr.DisConnect();
            }
            string current = XtraEditTreeControl.GDBURL;
            GDBURL = string.IsNullOrEmpty(current) ? (GMConfigFile.GetValue("GDBURL") ?? "") : current;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            DataBase db = DataBase.OpenByURL(GDBURL);
            if (db == null)
            {
                XtraMessageBox.Show("无法打开数据库：" + GDBURL, "设置填图关联GDB");
                return;
            }
            GMConfigFile.SetValue("GDBURL", db.URL);
            XtraEditTreeControl tree = GMRunTime.GetMapControl(EditHook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (tree != null && tree.RootNode != null)
            {
                tree.m_gdb = db;
                XtraEditTreeControl.GDBURL = db.URL;
                var cfg = new GeoMappingCfg();
                var globe = new Geo_MapGlobeInfo();
                cfg.GetGMGC(ref globe);
                globe.szCurGDBURL = db.URL;
                cfg.SetGMGC(globe);
                cfg.Dispose();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
