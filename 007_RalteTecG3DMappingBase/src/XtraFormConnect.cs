using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RalteTec.G3DMappingBase
{
    /// <summary>
    /// 连接数据源：输入用户名与密码。确定后 m_ClickOkButton 为 true，m_strUser、m_strPassword 为所填内容。
    /// </summary>
    public class XtraFormConnect : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControlUser;
        private LabelControl labelControlPassword;
        private TextEdit textEditUser;
        private TextEdit textEditPassword;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;

        /// <summary>点了确定</summary>
        public bool m_ClickOkButton;
        public string m_strUser = "";
        public string m_strPassword = "";

        public XtraFormConnect()
        {
            InitializeComponent();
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
            this.labelControlUser = new LabelControl();
            this.labelControlPassword = new LabelControl();
            this.textEditUser = new TextEdit();
            this.textEditPassword = new TextEdit();
            this.simpleButtonOK = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlUser
            // 
            this.labelControlUser.Location = new System.Drawing.Point(20, 23);
            this.labelControlUser.Name = "labelControlUser";
            this.labelControlUser.Size = new System.Drawing.Size(48, 14);
            this.labelControlUser.Text = "用户名：";
            // 
            // textEditUser
            // 
            this.textEditUser.Location = new System.Drawing.Point(80, 20);
            this.textEditUser.Name = "textEditUser";
            this.textEditUser.Size = new System.Drawing.Size(180, 20);
            this.textEditUser.TabIndex = 0;
            // 
            // labelControlPassword
            // 
            this.labelControlPassword.Location = new System.Drawing.Point(20, 57);
            this.labelControlPassword.Name = "labelControlPassword";
            this.labelControlPassword.Size = new System.Drawing.Size(48, 14);
            this.labelControlPassword.Text = "密  码：";
            // 
            // textEditPassword
            // 
            this.textEditPassword.Location = new System.Drawing.Point(80, 54);
            this.textEditPassword.Name = "textEditPassword";
            this.textEditPassword.Properties.PasswordChar = '*';
            this.textEditPassword.Size = new System.Drawing.Size(180, 20);
            this.textEditPassword.TabIndex = 1;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(104, 92);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 2;
            this.simpleButtonOK.Text = "确定";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(185, 92);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 3;
            this.simpleButtonCancel.Text = "取消";
            // 
            // XtraFormConnect
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(284, 131);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.textEditPassword);
            this.Controls.Add(this.labelControlPassword);
            this.Controls.Add(this.textEditUser);
            this.Controls.Add(this.labelControlUser);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormConnect";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "连接";
            ((System.ComponentModel.ISupportInitialize)(this.textEditUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPassword.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            m_strUser = textEditUser.Text;
            m_strPassword = textEditPassword.Text;
            m_ClickOkButton = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
