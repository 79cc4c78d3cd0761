using System;
using System.Windows.Forms;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 输入角度：从注记或点的当前角度开始，确定后给出新角度（度）
    /// </summary>
    public class ModifyAngle : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl labelControl_Angle;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Angle;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public ModifyAngle(double angle)
        {
            InitializeComponent();
            spinEdit_Angle.Value = (decimal)angle;
        }

        /// <summary>
        /// 输入的角度（度）
        /// </summary>
        public double DestAngle
        {
            get { return (double)spinEdit_Angle.Value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            labelControl_Angle = new DevExpress.XtraEditors.LabelControl();
            labelControl_Angle.Text = "角度(度):";
            labelControl_Angle.SetBounds(12, 15, 70, 20);
            spinEdit_Angle = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Angle.Name = "spinEdit_Angle";
            spinEdit_Angle.Properties.IsFloatValue = true;
            spinEdit_Angle.Properties.MinValue = -360;
            spinEdit_Angle.Properties.MaxValue = 360;
            spinEdit_Angle.SetBounds(88, 12, 180, 22);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = DialogResult.OK;
            simpleButton_OK.SetBounds(98, 48, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(188, 48, 80, 26);
            Controls.AddRange(new Control[] { labelControl_Angle, spinEdit_Angle, simpleButton_OK, simpleButton_Cancel });
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "修改角度";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(280, 86);
            ResumeLayout(false);
        }
    }
}
