using System;
using System.Windows.Forms;

namespace RalteTec.G3DSectionEdit.Plugin.自动建模界面
{
    /// <summary>
    /// 地层体构建参数：地层体保存地址，可选的控制面（替换构建的地层面）与追加面，是否清空已有地层体
    /// </summary>
    public class UserSurfaceSfcls : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>地层体保存地址</summary>
        public string URL = "";
        /// <summary>控制面数据地址</summary>
        public string CtrlURL = "";
        /// <summary>控制面的用法：0 不用，1 替换构建的地层面</summary>
        public int AddType = 0;
        /// <summary>追加到地层面的数据地址，可空</summary>
        public string AddURL = "";
        /// <summary>构建前清空已有地层体</summary>
        public bool clearEnity = false;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelSurface;
        private DevExpress.XtraEditors.TextEdit textEditSurface;
        private DevExpress.XtraEditors.LabelControl labelURL;
        private DevExpress.XtraEditors.TextEdit textEditURL;
        private DevExpress.XtraEditors.RadioGroup radioGroupAddType;
        private DevExpress.XtraEditors.LabelControl labelCtrl;
        private DevExpress.XtraEditors.TextEdit textEditCtrl;
        private DevExpress.XtraEditors.LabelControl labelAdd;
        private DevExpress.XtraEditors.TextEdit textEditAdd;
        private DevExpress.XtraEditors.CheckEdit checkEditClear;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        /// <summary>
        /// surfaceURL：构建的地层面数据（只显示）
        /// </summary>
        public UserSurfaceSfcls(string surfaceURL)
        {
            InitializeComponent();
            textEditSurface.EditValue = surfaceURL;
            radioGroupAddType.SelectedIndex = 0;
            this.Shown += delegate { textEditURL.EditValue = URL; };
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            AddType = radioGroupAddType.SelectedIndex == 1 ? 1 : 0;
            if (AddType == 1 && textEditCtrl.Text.Trim() == "")
            {
                MessageBox.Show("请输入控制面数据地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            URL = textEditURL.Text.Trim();
            CtrlURL = textEditCtrl.Text.Trim();
            AddURL = textEditAdd.Text.Trim();
            clearEnity = checkEditClear.Checked;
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

        private void Row(DevExpress.XtraEditors.LabelControl label, string text, Control editor, int y)
        {
            label.Location = new System.Drawing.Point(12, y + 3);
            label.Size = new System.Drawing.Size(100, 14);
            label.Text = text;
            editor.Location = new System.Drawing.Point(120, y);
            editor.Size = new System.Drawing.Size(300, 21);
            this.Controls.Add(label);
            this.Controls.Add(editor);
        }

        private void InitializeComponent()
        {
            this.labelSurface = new DevExpress.XtraEditors.LabelControl();
            this.textEditSurface = new DevExpress.XtraEditors.TextEdit();
            this.labelURL = new DevExpress.XtraEditors.LabelControl();
            this.textEditURL = new DevExpress.XtraEditors.TextEdit();
            this.radioGroupAddType = new DevExpress.XtraEditors.RadioGroup();
            this.labelCtrl = new DevExpress.XtraEditors.LabelControl();
            this.textEditCtrl = new DevExpress.XtraEditors.TextEdit();
            this.labelAdd = new DevExpress.XtraEditors.LabelControl();
            this.textEditAdd = new DevExpress.XtraEditors.TextEdit();
            this.checkEditClear = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.textEditSurface.Name = "textEditSurface";
            this.textEditSurface.Properties.ReadOnly = true;
            this.textEditURL.Name = "textEditURL";
            this.textEditCtrl.Name = "textEditCtrl";
            this.textEditAdd.Name = "textEditAdd";
            Row(this.labelSurface, "地层面数据：", this.textEditSurface, 12);
            Row(this.labelURL, "地层体保存地址：", this.textEditURL, 40);
            // 
            // radioGroupAddType
            // 
            this.radioGroupAddType.Location = new System.Drawing.Point(12, 68);
            this.radioGroupAddType.Name = "radioGroupAddType";
            this.radioGroupAddType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "不使用控制面"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "用控制面替换地层面")});
            this.radioGroupAddType.Size = new System.Drawing.Size(408, 50);
            Row(this.labelCtrl, "控制面数据：", this.textEditCtrl, 126);
            Row(this.labelAdd, "追加面数据：", this.textEditAdd, 154);
            // 
            // checkEditClear
            // 
            this.checkEditClear.Location = new System.Drawing.Point(12, 184);
            this.checkEditClear.Name = "checkEditClear";
            this.checkEditClear.Size = new System.Drawing.Size(300, 19);
            this.checkEditClear.Text = "清空已有的地层体";
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(264, 214);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.Text = "确定";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(345, 214);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.Text = "取消";
            // 
            // UserSurfaceSfcls
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(434, 249);
            this.Controls.Add(this.radioGroupAddType);
            this.Controls.Add(this.checkEditClear);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserSurfaceSfcls";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "构建地层体";
            this.ResumeLayout(false);
        }
    }
}
