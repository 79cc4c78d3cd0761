using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.G3DMappingBase;

namespace GMPrjPlugin
{
    /// <summary>
    /// 钻孔综合柱状图配置路径：选择已有的配置文件，存入填图设置（DRILLCFG）。
    /// </summary>
    public class XtraFormDrillCfg : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControlPath;
        private ButtonEdit buttonEditPath;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;

        public XtraFormDrillCfg()
        {
            InitializeComponent();
            buttonEditPath.Text = GMConfigFile.GetValue("DRILLCFG") ?? "";
        }

        /// <summary>配置文件路径</summary>
        public string DrillCfgPath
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
            this.labelControlPath.Text = "配置文件：";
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
            // XtraFormDrillCfg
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
            this.Name = "XtraFormDrillCfg";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "钻孔综合柱状图配置路径";
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditPath.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private void buttonEditPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "配置文件(*.xml)|*.xml|所有文件(*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
                DrillCfgPath = dlg.FileName;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (DrillCfgPath.Length == 0 || !File.Exists(DrillCfgPath))
            {
                XtraMessageBox.Show("配置文件不存在。", "钻孔综合柱状图配置路径");
                return;
            }
            GMConfigFile.SetValue("DRILLCFG", DrillCfgPath);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
