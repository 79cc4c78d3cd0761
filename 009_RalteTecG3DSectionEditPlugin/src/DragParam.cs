using System;
using System.Windows.Forms;

namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// 边界平滑移点参数：衰减系数（影响范围占拖动距离的比例）、衰减方式，以及是否只移动捕捉的两点之间的节点
    /// </summary>
    public class DragParam : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>衰减系数</summary>
        public double dA = 0.8;
        /// <summary>衰减方式：0 线性距离衰减，1 非线性衰减</summary>
        public int LineType = 0;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditDA;
        private DevExpress.XtraEditors.RadioGroup radioGroupType;
        /// <summary>只移动捕捉的两点之间的节点</summary>
        public DevExpress.XtraEditors.CheckEdit checkBox1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        public DragParam()
        {
            InitializeComponent();
            textEditDA.EditValue = dA.ToString();
            radioGroupType.SelectedIndex = LineType;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            double value;
            if (!double.TryParse(textEditDA.Text, out value) || value <= 0)
            {
                MessageBox.Show("衰减系数须为正数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                textEditDA.Focus();
                return;
            }
            dA = value;
            LineType = radioGroupType.SelectedIndex < 0 ? 0 : radioGroupType.SelectedIndex;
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditDA = new DevExpress.XtraEditors.TextEdit();
            this.radioGroupType = new DevExpress.XtraEditors.RadioGroup();
            this.checkBox1 = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.Text = "衰减系数：";
            // 
            // textEditDA
            // 
            this.textEditDA.Location = new System.Drawing.Point(90, 12);
            this.textEditDA.Name = "textEditDA";
            this.textEditDA.Size = new System.Drawing.Size(150, 21);
            // 
            // radioGroupType
            // 
            this.radioGroupType.Location = new System.Drawing.Point(12, 42);
            this.radioGroupType.Name = "radioGroupType";
            this.radioGroupType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "线性距离衰减"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "非线性衰减")});
            this.radioGroupType.Size = new System.Drawing.Size(228, 50);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(12, 100);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(228, 19);
            this.checkBox1.Text = "只移动捕捉的两点之间的节点";
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(84, 130);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.Text = "确定";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(165, 130);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.Text = "取消";
            // 
            // DragParam
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(254, 165);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.textEditDA);
            this.Controls.Add(this.radioGroupType);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DragParam";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "平滑移点参数";
            this.ResumeLayout(false);
        }
    }
}
