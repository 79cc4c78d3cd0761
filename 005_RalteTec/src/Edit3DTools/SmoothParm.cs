using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// 光滑线参数对话框：光滑函数（0=参数曲线，1=三次样条）与插值步长
    /// </summary>
    public class SmoothParm : XtraForm
    {
        /// <summary>光滑函数类型</summary>
        public int sFun;

        /// <summary>插值步长</summary>
        public double sDis;

        private RadioGroup radioGroupFun;
        private TextEdit textEditDis;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public SmoothParm(int sFun, double sDis)
        {
            this.sFun = sFun;
            this.sDis = sDis;
            InitializeComponent();
            radioGroupFun.SelectedIndex = sFun == 0 ? 0 : 1;
            textEditDis.Text = sDis.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double dis;
            if (!double.TryParse(textEditDis.Text, out dis) || dis <= 0)
            {
                XtraMessageBox.Show("插值步长应为正数！", "提示");
                return;
            }
            sFun = radioGroupFun.SelectedIndex;
            sDis = dis;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.radioGroupFun = new RadioGroup();
            this.textEditDis = new TextEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            LabelControl labelFun = new LabelControl();
            LabelControl labelDis = new LabelControl();
            this.SuspendLayout();
            labelFun.Location = new Point(12, 15);
            labelFun.Size = new Size(60, 14);
            labelFun.Text = "光滑函数:";
            this.radioGroupFun.Location = new Point(80, 10);
            this.radioGroupFun.Size = new Size(190, 50);
            this.radioGroupFun.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "参数曲线"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "三次样条")});
            labelDis.Location = new Point(12, 75);
            labelDis.Size = new Size(60, 14);
            labelDis.Text = "插值步长:";
            this.textEditDis.Location = new Point(80, 72);
            this.textEditDis.Size = new Size(190, 20);
            this.btnOK.Location = new Point(114, 108);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnCancel.Location = new Point(195, 108);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(labelFun);
            this.Controls.Add(this.radioGroupFun);
            this.Controls.Add(labelDis);
            this.Controls.Add(this.textEditDis);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 144);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "光滑线参数";
            this.ResumeLayout(false);
        }
    }
}
