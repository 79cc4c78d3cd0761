using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.G3DMappingBase;

namespace GMPrjPlugin
{
    /// <summary>
    /// 设置填图项目保存路径：已有的文件夹，存入填图设置（PRJPATH），创建项目时作为缺省保存路径。
    /// </summary>
    public class XtraFormPrjPath : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControlPath;
        private ButtonEdit buttonEditPath;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;

        public XtraFormPrjPath()
        {
            InitializeComponent();
            buttonEditPath.Text = GMConfigFile.GetValue("PRJPATH") ?? "";
        }

        /// <summary>保存路径</summary>
        public string PrjPath
        {
            get { return buttonEditPath.Text.Trim(); }
            set { buttonEditPath.Text = value; }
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
            this.labelControlPath = new LabelControl();
            this.buttonEditPath = new ButtonEdit();
            this.simpleButtonOK = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditPath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlPath
            // 
            this.labelControlPath.Location = new System.Drawing.Point(16, 23);
            this.labelControlPath.Name = "labelControlPath";
            this.labelControlPath.Size = new System.Drawing.Size(60, 14);
            this.labelControlPath.Text = "保存路径：";
            // 
            // buttonEditPath
            // 
            this.buttonEditPath.Location = new System.Drawing.Point(92, 20);
            this.buttonEditPath.Name = "buttonEditPath";
            this.buttonEditPath.Size = new System.Drawing.Size(280, 20);
            this.buttonEditPath.TabIndex = 0;
            this.buttonEditPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditPath_ButtonClick);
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
            // 
            // XtraFormPrjPath
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(390, 97);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.buttonEditPath);
            this.Controls.Add(this.labelControlPath);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormPrjPath";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设置填图项目保存路径";
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditPath.Properties)).EndInit();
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
            if (PrjPath.Length == 0 || !Directory.Exists(PrjPath))
            {
                XtraMessageBox.Show("保存路径不存在。", "设置填图项目保存路径");
                return;
            }
            GMConfigFile.SetValue("PRJPATH", PrjPath);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
