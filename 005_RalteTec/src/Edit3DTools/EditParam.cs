using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Scene3D;

namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// 平滑移动参数对话框：影响半径、衰减函数（见 ComFunClass.CalcInter）、影响精度
    /// </summary>
    public class EditParam : XtraForm
    {
        public delegate void OKHand();

        public event OKHand OnOK;

        /// <summary>衰减函数类型</summary>
        public int modeType;

        /// <summary>影响半径</summary>
        public double R;

        /// <summary>影响精度</summary>
        public double affectEsp;

        private SceneControl control;
        private Dot3D center;
        private LabelControl labelCenter;
        private TextEdit textEditR;
        private TextEdit textEditEsp;
        private ComboBoxEdit comboBoxMode;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public EditParam(SceneControl control, Dot3D center, double R, int modeType)
        {
            this.control = control;
            this.R = R;
            this.modeType = modeType;
            this.affectEsp = ToolsParamCFG.affectDis;
            InitializeComponent();
            textEditR.Text = R.ToString();
            textEditEsp.Text = affectEsp.ToString();
            comboBoxMode.SelectedIndex = modeType >= 0 && modeType < comboBoxMode.Properties.Items.Count ? modeType : 0;
            SetCenter(center);
        }

        /// <summary>
        /// 影响范围的中心点
        /// </summary>
        public void SetCenter(Dot3D dot)
        {
            center = dot;
            labelCenter.Text = dot == null ? "中心点:" : string.Format("中心点: {0:0.###}, {1:0.###}, {2:0.###}", dot.X, dot.Y, dot.Z);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double r, esp;
            if (!double.TryParse(textEditR.Text, out r) || r <= 0)
            {
                XtraMessageBox.Show("影响半径应为正数！", "提示");
                return;
            }
            if (!double.TryParse(textEditEsp.Text, out esp))
            {
                XtraMessageBox.Show("请输入影响精度！", "提示");
                return;
            }
            R = r;
            affectEsp = esp;
            modeType = comboBoxMode.SelectedIndex;
            if (OnOK != null)
            {
                OnOK();
            }
            if (control != null)
            {
                control.Invalidate();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.labelCenter = new LabelControl();
            this.textEditR = new TextEdit();
            this.textEditEsp = new TextEdit();
            this.comboBoxMode = new ComboBoxEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.labelCenter.Location = new Point(12, 12);
            this.labelCenter.Size = new Size(260, 14);
            AddRow("影响半径:", this.textEditR, 36);
            AddRow("衰减函数:", this.comboBoxMode, 66);
            AddRow("影响精度:", this.textEditEsp, 96);
            this.comboBoxMode.Properties.Items.AddRange(new object[] { "线性", "二次", "正弦", "指数", "三次", "高斯", "反比", "圆弧", "正态" });
            this.comboBoxMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnOK.Location = new Point(116, 130);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnCancel.Location = new Point(197, 130);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "关闭";
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.Controls.Add(this.labelCenter);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(284, 166);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.Text = "平滑移动参数";
            this.ResumeLayout(false);
        }

        private void AddRow(string caption, Control editor, int y)
        {
            LabelControl label = new LabelControl();
            label.Location = new Point(12, y + 3);
            label.Size = new Size(70, 14);
            label.Text = caption;
            editor.Location = new Point(90, y);
            editor.Size = new Size(182, 20);
            this.Controls.Add(label);
            this.Controls.Add(editor);
        }
    }
}
