using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// 旋转参数对话框：旋转轴（0=X，1=Y，2=Z）与角度（度）
    /// </summary>
    public class RoundMode : XtraForm
    {
        public delegate void InputAndChange(double x);

        /// <summary>确认：参数为旋转角度</summary>
        public event InputAndChange OnOK;

        /// <summary>旋转轴</summary>
        public static int roundType = 2;

        /// <summary>绕各轴的旋转角度，只有所选轴的不为0</summary>
        public static double Angx;
        public static double Angy;
        public static double Angz;

        private RadioGroup radioGroupAxis;
        private TextEdit textEditAng;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public RoundMode()
        {
            InitializeComponent();
            radioGroupAxis.SelectedIndex = roundType;
            textEditAng.Text = "0";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double ang;
            if (!double.TryParse(textEditAng.Text, out ang))
            {
                XtraMessageBox.Show("请输入角度！", "提示");
                return;
            }
            roundType = radioGroupAxis.SelectedIndex;
            Angx = roundType == 0 ? ang : 0;
            Angy = roundType == 1 ? ang : 0;
            Angz = roundType == 2 ? ang : 0;
            if (OnOK != null)
            {
                OnOK(ang);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.radioGroupAxis = new RadioGroup();
            this.textEditAng = new TextEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            LabelControl labelAxis = new LabelControl();
            LabelControl labelAng = new LabelControl();
            this.SuspendLayout();
            labelAxis.Location = new Point(12, 15);
            labelAxis.Size = new Size(60, 14);
            labelAxis.Text = "旋转轴:";
            this.radioGroupAxis.Location = new Point(80, 10);
            this.radioGroupAxis.Size = new Size(190, 28);
            this.radioGroupAxis.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "X"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Y"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Z")});
            labelAng.Location = new Point(12, 53);
            labelAng.Size = new Size(60, 14);
            labelAng.Text = "角度(度):";
            this.textEditAng.Location = new Point(80, 50);
            this.textEditAng.Size = new Size(190, 20);
            this.btnOK.Location = new Point(114, 86);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnCancel.Location = new Point(195, 86);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "关闭";
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.Controls.Add(labelAxis);
            this.Controls.Add(this.radioGroupAxis);
            this.Controls.Add(labelAng);
            this.Controls.Add(this.textEditAng);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(284, 122);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.Text = "旋转参数";
            this.ResumeLayout(false);
        }
    }
}
