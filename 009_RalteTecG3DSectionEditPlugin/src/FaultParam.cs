using System;
using System.Windows.Forms;

namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// 断裂参数：断层类型（正断层、逆断层）与断距
    /// </summary>
    public class FaultParam : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>断层类型：1 正断层，2 逆断层</summary>
        public int fType = 1;
        /// <summary>断距</summary>
        public double fdis = 100;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.RadioGroup radioGroupType;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditDis;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        public FaultParam()
        {
            InitializeComponent();
            radioGroupType.SelectedIndex = fType - 1;
            textEditDis.EditValue = fdis.ToString();
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            double value;
            if (!double.TryParse(textEditDis.Text, out value) || value < 0)
            {
                MessageBox.Show("断距须为非负数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                textEditDis.Focus();
                return;
            }
            fdis = value;
            fType = radioGroupType.SelectedIndex == 1 ? 2 : 1;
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
            this.radioGroupType = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditDis = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // radioGroupType
            // 
            this.radioGroupType.Location = new System.Drawing.Point(12, 12);
            this.radioGroupType.Name = "radioGroupType";
            this.radioGroupType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "正断层"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "逆断层")});
            this.radioGroupType.Size = new System.Drawing.Size(228, 50);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 75);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 14);
            this.labelControl1.Text = "断距：";
            // 
            // textEditDis
            // 
            this.textEditDis.Location = new System.Drawing.Point(90, 72);
            this.textEditDis.Name = "textEditDis";
            this.textEditDis.Size = new System.Drawing.Size(150, 21);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(84, 105);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.Text = "确定";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(165, 105);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.Text = "取消";
            // 
            // FaultParam
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(254, 140);
            this.Controls.Add(this.radioGroupType);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.textEditDis);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FaultParam";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "断裂参数";
            this.ResumeLayout(false);
        }
    }
}
