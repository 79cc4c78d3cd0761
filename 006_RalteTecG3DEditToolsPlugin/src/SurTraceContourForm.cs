using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 追踪面等值线参数：结果线类 URL、起始高程、等值距、光滑方式，是否添加到场景
    /// </summary>
    public class SurTraceContourForm : XtraForm
    {
        private TextEdit textEditUrl;
        private TextEdit textEditStart;
        private TextEdit textEditStep;
        private ComboBoxEdit comboBoxStyle;
        private CheckEdit checkEditAdd;
        private LabelControl labelRange;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public SurTraceContourForm(double zMin, double zMax, string url)
        {
            InitializeComponent();
            labelRange.Text = string.Format("高程范围: {0:0.###} ~ {1:0.###}", zMin, zMax);
            textEditUrl.Text = url;
            textEditStart.Text = zMin.ToString();
            double step = (zMax - zMin) / 10;
            textEditStep.Text = (step > 0 ? step : 1).ToString();
            comboBoxStyle.SelectedIndex = 2;
        }

        /// <summary>
        /// subtract 为真时结果添加到场景
        /// </summary>
        public void GetData(out string URL, out double td, out double tc, out bool subtract, out int style)
        {
            URL = textEditUrl.Text.Trim();
            double.TryParse(textEditStart.Text, out td);
            double.TryParse(textEditStep.Text, out tc);
            subtract = checkEditAdd.Checked;
            style = comboBoxStyle.SelectedIndex;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double start, step;
            if (textEditUrl.Text.Trim().Length == 0 || !double.TryParse(textEditStart.Text, out start)
                || !double.TryParse(textEditStep.Text, out step) || step <= 0)
            {
                XtraMessageBox.Show("请输入结果类、起始高程和正的等值距！", "提示");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.textEditUrl = new TextEdit();
            this.textEditStart = new TextEdit();
            this.textEditStep = new TextEdit();
            this.comboBoxStyle = new ComboBoxEdit();
            this.checkEditAdd = new CheckEdit();
            this.labelRange = new LabelControl();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.labelRange.Location = new Point(12, 12);
            this.labelRange.Size = new Size(398, 14);
            FormRows.Label(this, "结果线类:", 12, 36);
            this.textEditUrl.Location = new Point(110, 36);
            this.textEditUrl.Size = new Size(300, 20);
            FormRows.Label(this, "起始高程:", 12, 66);
            this.textEditStart.Location = new Point(110, 66);
            this.textEditStart.Size = new Size(300, 20);
            FormRows.Label(this, "等值距:", 12, 96);
            this.textEditStep.Location = new Point(110, 96);
            this.textEditStep.Size = new Size(300, 20);
            FormRows.Label(this, "光滑方式:", 12, 126);
            this.comboBoxStyle.Location = new Point(110, 126);
            this.comboBoxStyle.Size = new Size(300, 20);
            this.comboBoxStyle.Properties.Items.AddRange(new object[] { "不光滑", "二次光滑", "三次光滑" });
            this.comboBoxStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.checkEditAdd.Location = new Point(108, 154);
            this.checkEditAdd.Size = new Size(200, 19);
            this.checkEditAdd.Properties.Caption = "结果添加到场景";
            this.checkEditAdd.Checked = true;
            this.Controls.AddRange(new Control[] { this.labelRange, this.textEditUrl, this.textEditStart, this.textEditStep, this.comboBoxStyle, this.checkEditAdd });
            FormRows.Buttons(this, this.btnOK, this.btnCancel, 186);
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.Text = "追踪面等值线";
            this.ResumeLayout(false);
        }
    }
}
