using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.PluginEngine;

namespace RalteTec.G3DSectionEdit.Plugin.自动建模界面
{
    /// <summary>
    /// 自动建模参数：参与建模的地层属性字段，结果与辅助线的保存地址，可选的地层控制、断层控制与钻孔数据
    /// </summary>
    public class AttStruSel : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>选中的属性字段</summary>
        public List<string> selName = new List<string>();
        /// <summary>建模结果（地层体）保存地址</summary>
        public string URL = "";
        /// <summary>辅助线保存地址，空为临时数据</summary>
        public string LineURL = "";
        /// <summary>地层优先级（覆盖区域）控制数据地址，可空</summary>
        public string CtrlURL = "";
        /// <summary>断层控制数据地址，可空</summary>
        public string FaultURL = "";
        /// <summary>钻孔数据地址，可空</summary>
        public string zkPathStr = "";
        /// <summary>钻孔分层数据地址，可空</summary>
        public string zkLayPathStr = "";
        /// <summary>生成临时数据</summary>
        public bool createTem = false;
        /// <summary>清空已有的结果数据</summary>
        public bool clearSfcls = true;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelField;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditField;
        private DevExpress.XtraEditors.LabelControl labelURL;
        private DevExpress.XtraEditors.TextEdit textEditURL;
        private DevExpress.XtraEditors.LabelControl labelLine;
        private DevExpress.XtraEditors.TextEdit textEditLine;
        private DevExpress.XtraEditors.LabelControl labelCtrl;
        private DevExpress.XtraEditors.TextEdit textEditCtrl;
        private DevExpress.XtraEditors.LabelControl labelFault;
        private DevExpress.XtraEditors.TextEdit textEditFault;
        private DevExpress.XtraEditors.LabelControl labelZK;
        private DevExpress.XtraEditors.TextEdit textEditZK;
        private DevExpress.XtraEditors.LabelControl labelZKLay;
        private DevExpress.XtraEditors.TextEdit textEditZKLay;
        private DevExpress.XtraEditors.CheckEdit checkEditTem;
        private DevExpress.XtraEditors.CheckEdit checkEditClear;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        /// <summary>
        /// names：剖面的属性字段；index：缺省选中的字段（小于 0 不选）
        /// </summary>
        public AttStruSel(List<string> names, long index, IApplication app)
        {
            InitializeComponent();
            if (names != null)
            {
                foreach (string name in names)
                    comboBoxEditField.Properties.Items.Add(name);
            }
            comboBoxEditField.SelectedIndex = index >= 0 && names != null && index < names.Count ? (int)index : -1;
            checkEditClear.Checked = clearSfcls;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (comboBoxEditField.SelectedIndex < 0)
            {
                MessageBox.Show("请选择参与建模的属性字段！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            selName = new List<string>();
            selName.Add(comboBoxEditField.SelectedItem.ToString());
            URL = textEditURL.Text.Trim();
            LineURL = textEditLine.Text.Trim();
            CtrlURL = textEditCtrl.Text.Trim();
            FaultURL = textEditFault.Text.Trim();
            zkPathStr = textEditZK.Text.Trim();
            zkLayPathStr = textEditZKLay.Text.Trim();
            createTem = checkEditTem.Checked;
            clearSfcls = checkEditClear.Checked;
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
            this.labelField = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelURL = new DevExpress.XtraEditors.LabelControl();
            this.textEditURL = new DevExpress.XtraEditors.TextEdit();
            this.labelLine = new DevExpress.XtraEditors.LabelControl();
            this.textEditLine = new DevExpress.XtraEditors.TextEdit();
            this.labelCtrl = new DevExpress.XtraEditors.LabelControl();
            this.textEditCtrl = new DevExpress.XtraEditors.TextEdit();
            this.labelFault = new DevExpress.XtraEditors.LabelControl();
            this.textEditFault = new DevExpress.XtraEditors.TextEdit();
            this.labelZK = new DevExpress.XtraEditors.LabelControl();
            this.textEditZK = new DevExpress.XtraEditors.TextEdit();
            this.labelZKLay = new DevExpress.XtraEditors.LabelControl();
            this.textEditZKLay = new DevExpress.XtraEditors.TextEdit();
            this.checkEditTem = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditClear = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.comboBoxEditField.Name = "comboBoxEditField";
            this.textEditURL.Name = "textEditURL";
            this.textEditLine.Name = "textEditLine";
            this.textEditCtrl.Name = "textEditCtrl";
            this.textEditFault.Name = "textEditFault";
            this.textEditZK.Name = "textEditZK";
            this.textEditZKLay.Name = "textEditZKLay";
            Row(this.labelField, "地层属性字段：", this.comboBoxEditField, 12);
            Row(this.labelURL, "地层体保存地址：", this.textEditURL, 40);
            Row(this.labelLine, "辅助线保存地址：", this.textEditLine, 68);
            Row(this.labelCtrl, "地层控制数据：", this.textEditCtrl, 96);
            Row(this.labelFault, "断层控制数据：", this.textEditFault, 124);
            Row(this.labelZK, "钻孔数据：", this.textEditZK, 152);
            Row(this.labelZKLay, "钻孔分层数据：", this.textEditZKLay, 180);
            // 
            // checkEditTem
            // 
            this.checkEditTem.Location = new System.Drawing.Point(12, 210);
            this.checkEditTem.Name = "checkEditTem";
            this.checkEditTem.Size = new System.Drawing.Size(180, 19);
            this.checkEditTem.Text = "生成临时数据";
            // 
            // checkEditClear
            // 
            this.checkEditClear.Location = new System.Drawing.Point(200, 210);
            this.checkEditClear.Name = "checkEditClear";
            this.checkEditClear.Size = new System.Drawing.Size(220, 19);
            this.checkEditClear.Text = "清空已有的结果数据";
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(264, 240);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.Text = "确定";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(345, 240);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.Text = "取消";
            // 
            // AttStruSel
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(434, 275);
            this.Controls.Add(this.checkEditTem);
            this.Controls.Add(this.checkEditClear);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AttStruSel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自动建模参数";
            this.ResumeLayout(false);
        }
    }
}
