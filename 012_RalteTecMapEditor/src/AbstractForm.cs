using System;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Abstract Form对话框
    /// </summary>
    public class AbstractForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_Eps;
        private DevExpress.XtraEditors.LabelControl label_Eps;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        /// <summary>
        /// 以给定的标题、标签、最小值、初值与步长输入一个值（倒角半径等）
        /// </summary>
        public AbstractForm(string string_ChamferRadiusSet, string string_ChamferRadius, decimal minValue, decimal value, decimal increment)
        {
            InitializeComponent();
            Text = string_ChamferRadiusSet;
            label_Eps.Text = string_ChamferRadius + ":";
            spinEdit_Eps.Properties.MinValue = minValue;
            spinEdit_Eps.Properties.Increment = increment;
            spinEdit_Eps.Value = Math.Max(minValue, value);
        }

        public AbstractForm()
        {
            InitializeComponent();
        }

        public double Eps
        {
            get { return (double)spinEdit_Eps.Value; }
            set { spinEdit_Eps.Value = (decimal)value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_Eps = new DevExpress.XtraEditors.LabelControl();
            label_Eps.Text = "抽稀容差:";
            label_Eps.SetBounds(12, 15, 130, 20);
            spinEdit_Eps = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Eps.SetBounds(150, 12, 200, 22);
            spinEdit_Eps.Properties.MinValue = -1000000000;
            spinEdit_Eps.Properties.MaxValue = 1000000000;
            Controls.Add(label_Eps);
            Controls.Add(spinEdit_Eps);
            spinEdit_Eps.Properties.IsFloatValue = true;
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButton_OK.SetBounds(190, 48, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 48, 80, 26);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "线抽稀";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 84);
            ResumeLayout(false);
        }
    }
}
