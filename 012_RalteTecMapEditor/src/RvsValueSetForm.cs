namespace RalteTec.MapEditor
{
    /// <summary>
    /// 矢量化参数设置：抽稀半径、跟踪步长、最短线长、跟踪后录入属性，及高程赋值的字段和步长（写入RvsValueClass）
    /// </summary>
    public class RvsValueSetForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.GroupControl groupControl_Trace;
        private DevExpress.XtraEditors.LabelControl label_ReduceRadius;
        private DevExpress.XtraEditors.SpinEdit spinEdit_ReduceRadius;
        private DevExpress.XtraEditors.LabelControl label_Setp;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Setp;
        private DevExpress.XtraEditors.LabelControl label_MinLinLength;
        private DevExpress.XtraEditors.SpinEdit spinEdit_MinLinLength;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SetFields;
        private DevExpress.XtraEditors.GroupControl groupControl_Height;
        private DevExpress.XtraEditors.LabelControl label_Field;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Field;
        private DevExpress.XtraEditors.LabelControl label_HeightUp;
        private DevExpress.XtraEditors.SpinEdit spinEdit_HeightUp;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public RvsValueSetForm(RalteTec.GeoDataBase.SFeatureCls sFeatureCls)
        {
            InitializeComponent();
            HeightSetForm.AddNumberFields(comboBoxEdit_Field, sFeatureCls);
            comboBoxEdit_Field.SelectedIndex = comboBoxEdit_Field.Properties.Items.IndexOf(RvsValueClass.fieldName);
            spinEdit_ReduceRadius.Value = (decimal)RvsValueClass.ReduceRadius;
            spinEdit_Setp.Value = (decimal)RvsValueClass.Setp;
            spinEdit_MinLinLength.Value = (decimal)RvsValueClass.dMinLinLength;
            checkEdit_SetFields.Checked = RvsValueClass.setFields;
            spinEdit_HeightUp.Value = (decimal)RvsValueClass.HeightUp;
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            RvsValueClass.ReduceRadius = (double)spinEdit_ReduceRadius.Value;
            RvsValueClass.Setp = (double)spinEdit_Setp.Value;
            RvsValueClass.dMinLinLength = (double)spinEdit_MinLinLength.Value;
            RvsValueClass.setFields = checkEdit_SetFields.Checked;
            if (comboBoxEdit_Field.SelectedIndex >= 0)
                RvsValueClass.fieldName = comboBoxEdit_Field.Text;
            RvsValueClass.HeightUp = (float)spinEdit_HeightUp.Value;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private static void Row(System.Windows.Forms.Control parent, DevExpress.XtraEditors.LabelControl label, string text, System.Windows.Forms.Control edit, string name, int y)
        {
            label.Text = text;
            label.SetBounds(12, y + 3, 130, 20);
            edit.Name = name;
            edit.SetBounds(150, y, 190, 22);
            parent.Controls.Add(label);
            parent.Controls.Add(edit);
        }

        private void InitializeComponent()
        {
            this.groupControl_Trace = new DevExpress.XtraEditors.GroupControl();
            this.label_ReduceRadius = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_ReduceRadius = new DevExpress.XtraEditors.SpinEdit();
            this.label_Setp = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Setp = new DevExpress.XtraEditors.SpinEdit();
            this.label_MinLinLength = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_MinLinLength = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit_SetFields = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl_Height = new DevExpress.XtraEditors.GroupControl();
            this.label_Field = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Field = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_HeightUp = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_HeightUp = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // groupControl_Trace
            // 
            this.groupControl_Trace.Text = "跟踪参数";
            this.groupControl_Trace.SetBounds(12, 8, 356, 146);
            Row(this.groupControl_Trace, this.label_ReduceRadius, "抽稀半径", this.spinEdit_ReduceRadius, "spinEdit_ReduceRadius", 28);
            Row(this.groupControl_Trace, this.label_Setp, "跟踪步长", this.spinEdit_Setp, "spinEdit_Setp", 56);
            Row(this.groupControl_Trace, this.label_MinLinLength, "最短线长", this.spinEdit_MinLinLength, "spinEdit_MinLinLength", 84);
            this.spinEdit_ReduceRadius.Properties.MaxValue = 100000;
            this.spinEdit_Setp.Properties.MaxValue = 100000;
            this.spinEdit_MinLinLength.Properties.MaxValue = 100000;
            this.checkEdit_SetFields.Name = "checkEdit_SetFields";
            this.checkEdit_SetFields.Properties.Caption = "跟踪完成后录入属性";
            this.checkEdit_SetFields.SetBounds(12, 114, 330, 22);
            this.groupControl_Trace.Controls.Add(this.checkEdit_SetFields);
            // 
            // groupControl_Height
            // 
            this.groupControl_Height.Text = "高程赋值";
            this.groupControl_Height.SetBounds(12, 162, 356, 92);
            Row(this.groupControl_Height, this.label_Field, "高程字段", this.comboBoxEdit_Field, "comboBoxEdit_Field", 28);
            Row(this.groupControl_Height, this.label_HeightUp, "高程步长", this.spinEdit_HeightUp, "spinEdit_HeightUp", 56);
            this.comboBoxEdit_Field.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.spinEdit_HeightUp.Properties.MinValue = -100000;
            this.spinEdit_HeightUp.Properties.MaxValue = 100000;
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.SetBounds(190, 266, 80, 26);
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.SetBounds(280, 266, 80, 26);
            // 
            // RvsValueSetForm
            // 
            this.Controls.Add(this.groupControl_Trace);
            this.Controls.Add(this.groupControl_Height);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.AcceptButton = this.simpleButton_OK;
            this.CancelButton = this.simpleButton_Cancel;
            this.Text = Plugin.Properties.Resources.String_RvsValueSet;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(380, 304);
            this.ResumeLayout(false);
        }
    }
}
