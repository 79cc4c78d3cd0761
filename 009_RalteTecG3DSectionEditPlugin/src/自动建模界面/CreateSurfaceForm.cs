using System;
using System.Windows.Forms;

namespace RalteTec.G3DSectionEdit.Plugin.自动建模界面
{
    /// <summary>
    /// 地层面构建参数：保存地址（空为临时数据）、是否光滑与细分次数。一个对话框共用（模式对话框关闭后只是隐藏），保留上次的输入
    /// </summary>
    public class CreateSurfaceForm : DevExpress.XtraEditors.XtraForm
    {
        private static CreateSurfaceForm singleDlg = null;

        /// <summary>地层面保存地址，空为临时数据</summary>
        public string URL = "";
        /// <summary>光滑地层面</summary>
        public bool smooth = false;
        /// <summary>细分次数</summary>
        public int subDiv = 0;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelURL;
        private DevExpress.XtraEditors.TextEdit textEditURL;
        private DevExpress.XtraEditors.CheckEdit checkEditSmooth;
        private DevExpress.XtraEditors.LabelControl labelSub;
        private DevExpress.XtraEditors.SpinEdit spinEditSub;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        /// <summary>
        /// 共用的对话框（关闭后再取时重建）
        /// </summary>
        public static CreateSurfaceForm GetSingleDlg()
        {
            if (singleDlg == null || singleDlg.IsDisposed)
            {
                singleDlg = new CreateSurfaceForm();
            }
            return singleDlg;
        }

        private CreateSurfaceForm()
        {
            InitializeComponent();
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            URL = textEditURL.Text.Trim();
            smooth = checkEditSmooth.Checked;
            subDiv = (int)spinEditSub.Value;
            this.DialogResult = DialogResult.OK;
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
            this.labelURL = new DevExpress.XtraEditors.LabelControl();
            this.textEditURL = new DevExpress.XtraEditors.TextEdit();
            this.checkEditSmooth = new DevExpress.XtraEditors.CheckEdit();
            this.labelSub = new DevExpress.XtraEditors.LabelControl();
            this.spinEditSub = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelURL
            // 
            this.labelURL.Location = new System.Drawing.Point(12, 15);
            this.labelURL.Name = "labelURL";
            this.labelURL.Size = new System.Drawing.Size(100, 14);
            this.labelURL.Text = "地层面保存地址：";
            // 
            // textEditURL
            // 
            this.textEditURL.Location = new System.Drawing.Point(120, 12);
            this.textEditURL.Name = "textEditURL";
            this.textEditURL.Size = new System.Drawing.Size(300, 21);
            // 
            // checkEditSmooth
            // 
            this.checkEditSmooth.Location = new System.Drawing.Point(12, 42);
            this.checkEditSmooth.Name = "checkEditSmooth";
            this.checkEditSmooth.Size = new System.Drawing.Size(200, 19);
            this.checkEditSmooth.Text = "光滑地层面";
            // 
            // labelSub
            // 
            this.labelSub.Location = new System.Drawing.Point(12, 73);
            this.labelSub.Name = "labelSub";
            this.labelSub.Size = new System.Drawing.Size(100, 14);
            this.labelSub.Text = "细分次数：";
            // 
            // spinEditSub
            // 
            this.spinEditSub.Location = new System.Drawing.Point(120, 70);
            this.spinEditSub.Name = "spinEditSub";
            this.spinEditSub.Size = new System.Drawing.Size(100, 21);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(264, 104);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.Text = "确定";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(345, 104);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.Text = "取消";
            // 
            // CreateSurfaceForm
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(434, 139);
            this.Controls.Add(this.labelURL);
            this.Controls.Add(this.textEditURL);
            this.Controls.Add(this.checkEditSmooth);
            this.Controls.Add(this.labelSub);
            this.Controls.Add(this.spinEditSub);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateSurfaceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "构建地层面";
            this.ResumeLayout(false);
        }
    }
}
