using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// 空间移动参数对话框：每个坐标按绝对坐标或相对增量输入
    /// </summary>
    public class MoveParam : XtraForm
    {
        public delegate void EventHand();

        /// <summary>确认：X、Y、Z 及各轴是否绝对坐标已更新</summary>
        public event EventHand OnOk;

        /// <summary>取消：对话框已关闭</summary>
        public event EventHand OnCancel;

        public double X { get; private set; }
        public double Y { get; private set; }
        public double Z { get; private set; }

        /// <summary>为真时 X 是目标坐标，否则是增量</summary>
        public bool isXPos { get; private set; }
        public bool isYPos { get; private set; }
        public bool isZPos { get; private set; }

        private TextEdit[] textEdits;
        private CheckEdit[] checkEdits;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public MoveParam(double x, double y, double z)
        {
            InitializeComponent();
            SetDot(x, y, z);
        }

        /// <summary>
        /// 当前点：选为绝对坐标的轴显示该坐标
        /// </summary>
        public void SetDot(double x, double y, double z)
        {
            double[] v = { x, y, z };
            for (int i = 0; i < 3; i++)
            {
                if (checkEdits[i].Checked)
                {
                    textEdits[i].Text = v[i].ToString();
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double[] v = new double[3];
            for (int i = 0; i < 3; i++)
            {
                if (!double.TryParse(textEdits[i].Text, out v[i]))
                {
                    XtraMessageBox.Show("请输入数值！", "提示");
                    textEdits[i].Focus();
                    return;
                }
            }
            X = v[0];
            Y = v[1];
            Z = v[2];
            isXPos = checkEdits[0].Checked;
            isYPos = checkEdits[1].Checked;
            isZPos = checkEdits[2].Checked;
            if (OnOk != null)
            {
                OnOk();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
            if (OnCancel != null)
            {
                OnCancel();
            }
        }

        private void InitializeComponent()
        {
            string[] names = { "X", "Y", "Z" };
            textEdits = new TextEdit[3];
            checkEdits = new CheckEdit[3];
            this.SuspendLayout();
            for (int i = 0; i < 3; i++)
            {
                LabelControl label = new LabelControl();
                label.Location = new Point(12, 15 + i * 30);
                label.Size = new Size(20, 14);
                label.Text = names[i] + ":";
                textEdits[i] = new TextEdit();
                textEdits[i].Name = "textEdit" + names[i];
                textEdits[i].Location = new Point(36, 12 + i * 30);
                textEdits[i].Size = new Size(150, 20);
                textEdits[i].Text = "0";
                checkEdits[i] = new CheckEdit();
                checkEdits[i].Name = "checkEdit" + names[i];
                checkEdits[i].Location = new Point(196, 12 + i * 30);
                checkEdits[i].Size = new Size(80, 19);
                checkEdits[i].Properties.Caption = "绝对坐标";
                checkEdits[i].Checked = true;
                this.Controls.Add(label);
                this.Controls.Add(textEdits[i]);
                this.Controls.Add(checkEdits[i]);
            }
            this.btnOK = new SimpleButton();
            this.btnOK.Location = new Point(106, 104);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnCancel = new SimpleButton();
            this.btnCancel.Location = new Point(192, 104);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(284, 140);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "空间移动参数";
            this.ResumeLayout(false);
        }
    }
}
