using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Config;
using RalteTec.PluginEngine;

namespace GMPrjPlugin
{
    /// <summary>
    /// 创建填图项目：项目名称、保存路径与数据库。确定后在保存路径（没有时建立）下建立“名称.gmw”，数据库留空时在本地数据源新建
    /// 与项目同名的数据库（数据文件为项目旁的 .hdf），然后在项目目录树中打开新项目。
    /// </summary>
    public class FormGMPCreate : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControlName;
        private LabelControl labelControlPath;
        private LabelControl labelControlGDB;
        private TextEdit textEditName;
        private ButtonEdit buttonEditPath;
        private TextEdit textEditGDB;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;
        private readonly IApplication hk;

        public FormGMPCreate(IApplication hook)
        {
            hk = hook;
            InitializeComponent();
            // 缺省的保存路径与关联数据库取自填图设置
            string path = GMConfigFile.GetValue("PRJPATH");
            if (string.IsNullOrEmpty(path) && EnvConfig.GisEnv != null)
                path = EnvConfig.GisEnv.Cur;
            buttonEditPath.Text = path ?? "";
            textEditGDB.Text = GMConfigFile.GetValue("GDBURL") ?? "";
        }

        /// <summary>项目名称</summary>
        public string PrjName
        {
            get { return textEditName.Text.Trim(); }
            set { textEditName.Text = value; }
        }

        /// <summary>保存路径（文件夹）</summary>
        public string PrjPath
        {
            get { return buttonEditPath.Text.Trim(); }
            set { buttonEditPath.Text = value; }
        }

        /// <summary>项目数据库 URL；空则新建</summary>
        public string GDBURL
        {
            get { return textEditGDB.Text.Trim(); }
            set { textEditGDB.Text = value; }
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
            this.labelControlName = new LabelControl();
            this.labelControlPath = new LabelControl();
            this.labelControlGDB = new LabelControl();
            this.textEditName = new TextEdit();
            this.buttonEditPath = new ButtonEdit();
            this.textEditGDB = new TextEdit();
            this.simpleButtonOK = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGDB.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlName
            // 
            this.labelControlName.Location = new System.Drawing.Point(16, 23);
            this.labelControlName.Name = "labelControlName";
            this.labelControlName.Size = new System.Drawing.Size(60, 14);
            this.labelControlName.Text = "项目名称：";
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(92, 20);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(280, 20);
            this.textEditName.TabIndex = 0;
            // 
            // labelControlPath
            // 
            this.labelControlPath.Location = new System.Drawing.Point(16, 55);
            this.labelControlPath.Name = "labelControlPath";
            this.labelControlPath.Size = new System.Drawing.Size(60, 14);
            this.labelControlPath.Text = "保存路径：";
            // 
            // buttonEditPath
            // 
            this.buttonEditPath.Location = new System.Drawing.Point(92, 52);
            this.buttonEditPath.Name = "buttonEditPath";
            this.buttonEditPath.Size = new System.Drawing.Size(280, 20);
            this.buttonEditPath.TabIndex = 1;
            this.buttonEditPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditPath_ButtonClick);
            // 
            // labelControlGDB
            // 
            this.labelControlGDB.Location = new System.Drawing.Point(16, 87);
            this.labelControlGDB.Name = "labelControlGDB";
            this.labelControlGDB.Size = new System.Drawing.Size(60, 14);
            this.labelControlGDB.Text = "数据库：";
            // 
            // textEditGDB
            // 
            this.textEditGDB.Location = new System.Drawing.Point(92, 84);
            this.textEditGDB.Name = "textEditGDB";
            this.textEditGDB.Properties.NullValuePrompt = "留空则新建与项目同名的数据库";
            this.textEditGDB.Size = new System.Drawing.Size(280, 20);
            this.textEditGDB.TabIndex = 2;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(216, 122);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 3;
            this.simpleButtonOK.Text = "确定";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(297, 122);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 4;
            this.simpleButtonCancel.Text = "取消";
            // 
            // FormGMPCreate
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(390, 161);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.textEditGDB);
            this.Controls.Add(this.labelControlGDB);
            this.Controls.Add(this.buttonEditPath);
            this.Controls.Add(this.labelControlPath);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.labelControlName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGMPCreate";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "创建填图项目";
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGDB.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private void buttonEditPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = PrjPath;
            if (dlg.ShowDialog() == DialogResult.OK)
                PrjPath = dlg.SelectedPath;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            string message = Create();
            if (message != null)
            {
                XtraMessageBox.Show(message, "创建填图项目");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        // 建立项目；失败时返回原因
        private string Create()
        {
            XtraEditTreeControl tree = GMRunTime.GetMapControl(hk, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (tree == null)
                return "找不到填图项目目录树。";
            string name = PrjName;
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return "请输入有效的项目名称。";
            if (PrjPath.Length == 0)
                return "请选择保存路径。";
            try
            {
                Directory.CreateDirectory(PrjPath);
            }
            catch (Exception)
            {
                return "无法建立保存路径：" + PrjPath;
            }
            string gmwPath = Path.Combine(PrjPath, name + ".gmw");
            if (File.Exists(gmwPath))
                return "项目已存在：" + gmwPath;
            string gdbURL = GDBURL;
            if (gdbURL.Length == 0)
            {
                Server svr = new Server();
                if (!svr.Connect("RalteTecLocal", "", ""))
                    return "无法连接本地数据源。";
                int id = svr.CreateGDB(name, tree.GeoDocument.GetHDFURL(gmwPath), "");
                if (id <= 0)
                {
                    svr.DisConnect();
                    return "无法新建数据库“" + name + "”（同名数据库已存在？）";
                }
                DataBase db = svr.OpenGDB(id);
                gdbURL = db.URL;
                db.Close();
                svr.DisConnect();
            }
            else
            {
                DataBase db = DataBase.OpenByURL(gdbURL);
                if (db == null)
                    return "无法打开数据库：" + gdbURL;
                db.Close();
            }
            if (!tree.NewDocument(name, gmwPath, gdbURL))
                return "无法写出项目文件：" + gmwPath;
            return null;
        }
    }
}
