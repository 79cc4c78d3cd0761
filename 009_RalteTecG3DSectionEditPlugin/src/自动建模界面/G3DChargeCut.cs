using System;
using System.Windows.Forms;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.PluginEngine;

namespace RalteTec.G3DSectionEdit.Plugin.自动建模界面
{
    /// <summary>
    /// 剖面辅助线的剪断、联合剪断处理（非模式）：“检查”交回当前的剪断信息并重新检查，没有需要剪断的辅助线后可完成
    /// </summary>
    public class G3DChargeCut : DevExpress.XtraEditors.XtraForm
    {
        public delegate void Check();

        /// <summary>
        /// 要求按当前剪断信息处理并重新检查（处理后由 Update 交回新的信息）
        /// </summary>
        public event Check CheckNeedCut;

        private AssistLinCutInfo info;
        private int checkCount = 0;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelState;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCheck;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        public G3DChargeCut(IApplication app, AssistLinCutInfo info)
        {
            InitializeComponent();
            Update(info);
        }

        /// <summary>
        /// 剪断信息；null 表示已没有需要剪断的辅助线
        /// </summary>
        public void Update(AssistLinCutInfo info)
        {
            this.info = info;
            if (info != null)
            {
                labelState.Text = "存在需要剪断处理的辅助线，请点击“检查”进行剪断处理。";
            }
            else
            {
                labelState.Text = checkCount > 0 ? "剪断处理完成，没有需要剪断的辅助线。" : "没有需要剪断的辅助线。";
            }
            simpleButtonCheck.Enabled = info != null;
            simpleButtonOK.Enabled = info == null;
        }

        private void simpleButtonCheck_Click(object sender, EventArgs e)
        {
            checkCount++;
            if (CheckNeedCut != null)
            {
                CheckNeedCut();
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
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
            this.labelState = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCheck = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelState
            // 
            this.labelState.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelState.Location = new System.Drawing.Point(12, 12);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(310, 40);
            // 
            // simpleButtonCheck
            // 
            this.simpleButtonCheck.Location = new System.Drawing.Point(85, 60);
            this.simpleButtonCheck.Name = "simpleButtonCheck";
            this.simpleButtonCheck.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCheck.Text = "检查";
            this.simpleButtonCheck.Click += new System.EventHandler(this.simpleButtonCheck_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(166, 60);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.Text = "完成";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(247, 60);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.Text = "取消";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // G3DChargeCut
            // 
            this.ClientSize = new System.Drawing.Size(334, 95);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.simpleButtonCheck);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "G3DChargeCut";
            this.ShowInTaskbar = false;
            this.Text = "辅助线剪断处理";
            this.ResumeLayout(false);
        }
    }
}
