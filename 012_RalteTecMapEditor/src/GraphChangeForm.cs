using System;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 图形变换参数对话框: offset, rotation angle (degrees), X/Y scale, the origin they act about, and whether the
    /// graphic parameters change with the scale. Starts from the given values; OK returns what was entered.
    /// </summary>
    public class GraphChangeForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_Dx;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Dy;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Angle;
        private DevExpress.XtraEditors.SpinEdit spinEdit_ScaleX;
        private DevExpress.XtraEditors.SpinEdit spinEdit_ScaleY;
        private DevExpress.XtraEditors.SpinEdit spinEdit_OrigX;
        private DevExpress.XtraEditors.SpinEdit spinEdit_OrigY;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ChgParam;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public GraphChangeForm(TransParams s_TransParams, Dot s_OrigDot, bool s_ChgParam)
        {
            InitializeComponent();
            TransParams tp = s_TransParams ?? new TransParams();
            spinEdit_Dx.Value = (decimal)tp.Dx;
            spinEdit_Dy.Value = (decimal)tp.Dy;
            spinEdit_Angle.Value = (decimal)tp.Angle;
            spinEdit_ScaleX.Value = (decimal)tp.ScaleX;
            spinEdit_ScaleY.Value = (decimal)tp.ScaleY;
            if (s_OrigDot != null)
            {
                spinEdit_OrigX.Value = (decimal)s_OrigDot.X;
                spinEdit_OrigY.Value = (decimal)s_OrigDot.Y;
            }
            checkEdit_ChgParam.Checked = s_ChgParam;
        }

        public bool GetChgParam()
        {
            return checkEdit_ChgParam.Checked;
        }

        public Dot GetOrigDot()
        {
            return new Dot((double)spinEdit_OrigX.Value, (double)spinEdit_OrigY.Value);
        }

        public TransParams GetTransParams()
        {
            TransParams tp = new TransParams();
            tp.Dx = (double)spinEdit_Dx.Value;
            tp.Dy = (double)spinEdit_Dy.Value;
            tp.Angle = (double)spinEdit_Angle.Value;
            tp.ScaleX = (double)spinEdit_ScaleX.Value;
            tp.ScaleY = (double)spinEdit_ScaleY.Value;
            return tp;
        }

        private DevExpress.XtraEditors.SpinEdit AddSpin(string name, string caption, int row, int column)
        {
            DevExpress.XtraEditors.LabelControl label = new DevExpress.XtraEditors.LabelControl();
            label.Text = caption;
            label.SetBounds(12 + column * 190, 15 + row * 30, 70, 20);
            DevExpress.XtraEditors.SpinEdit spin = new DevExpress.XtraEditors.SpinEdit();
            spin.Name = name;
            spin.Properties.MinValue = -1000000000;
            spin.Properties.MaxValue = 1000000000;
            spin.SetBounds(85 + column * 190, 12 + row * 30, 100, 22);
            Controls.Add(label);
            Controls.Add(spin);
            return spin;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            spinEdit_Dx = AddSpin("spinEdit_Dx", "X位移:", 0, 0);
            spinEdit_Dy = AddSpin("spinEdit_Dy", "Y位移:", 0, 1);
            spinEdit_ScaleX = AddSpin("spinEdit_ScaleX", "X比例:", 1, 0);
            spinEdit_ScaleY = AddSpin("spinEdit_ScaleY", "Y比例:", 1, 1);
            spinEdit_OrigX = AddSpin("spinEdit_OrigX", "原点X:", 2, 0);
            spinEdit_OrigY = AddSpin("spinEdit_OrigY", "原点Y:", 2, 1);
            spinEdit_Angle = AddSpin("spinEdit_Angle", "旋转角:", 3, 0);
            checkEdit_ChgParam = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_ChgParam.Name = "checkEdit_ChgParam";
            checkEdit_ChgParam.Text = "参数随比例变化";
            checkEdit_ChgParam.SetBounds(202, 102, 170, 22);
            Controls.Add(checkEdit_ChgParam);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButton_OK.SetBounds(200, 136, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(290, 136, 80, 26);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "图形变换";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(384, 172);
            ResumeLayout(false);
        }
    }
}
