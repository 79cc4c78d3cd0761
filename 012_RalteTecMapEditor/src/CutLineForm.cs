using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 线打断参数对话框：打断方式（中点、按比例、按长度）及其比例或到起点的长度
    /// </summary>
    public class CutLineForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.RadioGroup radioGroup_CutType;
        private DevExpress.XtraEditors.LabelControl label_Rate;
        private DevExpress.XtraEditors.SpinEdit spinEdit_FenChild;
        private DevExpress.XtraEditors.LabelControl label_Colon;
        private DevExpress.XtraEditors.SpinEdit spinEdit_FenMother;
        private DevExpress.XtraEditors.LabelControl label_Distance;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Distance;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public CutLineForm(CutLineInfo m_CutLineInfo)
        {
            InitializeComponent();
            CutLineInfo info = m_CutLineInfo ?? new CutLineInfo();
            spinEdit_FenChild.Value = (decimal)info.FenChild;
            spinEdit_FenMother.Value = (decimal)info.FenMother;
            spinEdit_Distance.Value = (decimal)info.Distance;
            radioGroup_CutType.EditValue = info.CutType;
            radioGroup_CutType_SelectedIndexChanged(null, null);
        }

        /// <summary>对话框中的打断参数</summary>
        public CutLineInfo GetCutLineInfo()
        {
            CutLineInfo info = new CutLineInfo();
            info.CutType = (CutEnum)radioGroup_CutType.EditValue;
            info.FenChild = (double)spinEdit_FenChild.Value;
            info.FenMother = (double)spinEdit_FenMother.Value;
            info.Distance = (double)spinEdit_Distance.Value;
            return info;
        }

        private void radioGroup_CutType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool rate = CutEnum.Rate.Equals(radioGroup_CutType.EditValue);
            spinEdit_FenChild.Enabled = rate;
            spinEdit_FenMother.Enabled = rate;
            spinEdit_Distance.Enabled = CutEnum.Distance.Equals(radioGroup_CutType.EditValue);
        }

        private void InitializeComponent()
        {
            this.radioGroup_CutType = new DevExpress.XtraEditors.RadioGroup();
            this.label_Rate = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_FenChild = new DevExpress.XtraEditors.SpinEdit();
            this.label_Colon = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_FenMother = new DevExpress.XtraEditors.SpinEdit();
            this.label_Distance = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Distance = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // radioGroup_CutType
            // 
            this.radioGroup_CutType.Name = "radioGroup_CutType";
            this.radioGroup_CutType.SetBounds(12, 12, 356, 26);
            this.radioGroup_CutType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(CutEnum.Center, "中点打断"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(CutEnum.Rate, "按比例打断"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(CutEnum.Distance, "按长度打断")});
            this.radioGroup_CutType.SelectedIndexChanged += new System.EventHandler(this.radioGroup_CutType_SelectedIndexChanged);
            // 
            // label_Rate
            // 
            this.label_Rate.Text = "比例（前段:后段）";
            this.label_Rate.SetBounds(12, 51, 130, 20);
            // 
            // spinEdit_FenChild
            // 
            this.spinEdit_FenChild.Name = "spinEdit_FenChild";
            this.spinEdit_FenChild.SetBounds(150, 48, 95, 22);
            this.spinEdit_FenChild.Properties.MaxValue = 1000000;
            // 
            // label_Colon
            // 
            this.label_Colon.Text = ":";
            this.label_Colon.SetBounds(251, 51, 12, 20);
            // 
            // spinEdit_FenMother
            // 
            this.spinEdit_FenMother.Name = "spinEdit_FenMother";
            this.spinEdit_FenMother.SetBounds(265, 48, 95, 22);
            this.spinEdit_FenMother.Properties.MaxValue = 1000000;
            // 
            // label_Distance
            // 
            this.label_Distance.Text = "到起点的长度";
            this.label_Distance.SetBounds(12, 81, 130, 20);
            // 
            // spinEdit_Distance
            // 
            this.spinEdit_Distance.Name = "spinEdit_Distance";
            this.spinEdit_Distance.SetBounds(150, 78, 210, 22);
            this.spinEdit_Distance.Properties.Mask.EditMask = "f4";
            this.spinEdit_Distance.Properties.MaxValue = 1000000000;
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton_OK.SetBounds(190, 114, 80, 26);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.SetBounds(280, 114, 80, 26);
            // 
            // CutLineForm
            // 
            this.Controls.Add(this.radioGroup_CutType);
            this.Controls.Add(this.label_Rate);
            this.Controls.Add(this.spinEdit_FenChild);
            this.Controls.Add(this.label_Colon);
            this.Controls.Add(this.spinEdit_FenMother);
            this.Controls.Add(this.label_Distance);
            this.Controls.Add(this.spinEdit_Distance);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.AcceptButton = this.simpleButton_OK;
            this.CancelButton = this.simpleButton_Cancel;
            this.Text = "线打断参数";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(380, 152);
            this.ResumeLayout(false);
        }
    }
}
