using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.G3DMappingBase;
using RalteTec.PluginEngine;

namespace GMPrjPlugin
{
    /// <summary>
    /// 是否保存当前填图项目：保存（保存后返回 OK）、不保存（返回 Ignore）、取消（返回 Cancel）。
    /// CloseReason tells whether the prompt was answered (None) or closed without an answer, by Cancel or the title
    /// bar (UserClosing).
    /// </summary>
    public class XtraFormIsSave : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControlMessage;
        private SimpleButton simpleButtonSave;
        private SimpleButton simpleButtonNoSave;
        private SimpleButton simpleButtonCancel;
        private readonly IApplication hk;
        private bool answered;

        public XtraFormIsSave(IApplication hook)
        {
            hk = hook;
            InitializeComponent();
        }

        /// <summary>对话框关闭的原因</summary>
        public CloseReason CloseReason { get; private set; }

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
            this.labelControlMessage = new LabelControl();
            this.simpleButtonSave = new SimpleButton();
            this.simpleButtonNoSave = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // labelControlMessage
            // 
            this.labelControlMessage.Location = new System.Drawing.Point(24, 24);
            this.labelControlMessage.Name = "labelControlMessage";
            this.labelControlMessage.Size = new System.Drawing.Size(240, 14);
            this.labelControlMessage.Text = "当前填图项目尚未保存，是否保存？";
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Location = new System.Drawing.Point(24, 60);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSave.TabIndex = 0;
            this.simpleButtonSave.Text = "保存";
            this.simpleButtonSave.Click += new EventHandler(this.simpleButtonSave_Click);
            // 
            // simpleButtonNoSave
            // 
            this.simpleButtonNoSave.Location = new System.Drawing.Point(105, 60);
            this.simpleButtonNoSave.Name = "simpleButtonNoSave";
            this.simpleButtonNoSave.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonNoSave.TabIndex = 1;
            this.simpleButtonNoSave.Text = "不保存";
            this.simpleButtonNoSave.Click += new EventHandler(this.simpleButtonNoSave_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(186, 60);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 2;
            this.simpleButtonCancel.Text = "取消";
            this.simpleButtonCancel.Click += new EventHandler(this.simpleButtonCancel_Click);
            // 
            // XtraFormIsSave
            // 
            this.ClientSize = new System.Drawing.Size(286, 101);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonNoSave);
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.labelControlMessage);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormIsSave";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "保存填图项目";
            this.FormClosing += new FormClosingEventHandler(this.XtraFormIsSave_FormClosing);
            this.ResumeLayout(false);
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            GMRunTime.SaveGMDocument(hk);
            answered = true;
            this.DialogResult = DialogResult.OK;
        }

        private void simpleButtonNoSave_Click(object sender, EventArgs e)
        {
            answered = true;
            this.DialogResult = DialogResult.Ignore;
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void XtraFormIsSave_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseReason = answered ? CloseReason.None : CloseReason.UserClosing;
        }
    }
}
