using RalteTec.GeoObjects.Att;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 高程赋值设置：线类中存放高程的字段、起始高程和高程步长（写入RvsValueClass）
    /// </summary>
    public class HeightSetForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl label_Field;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Field;
        private DevExpress.XtraEditors.LabelControl label_CurrentHeight;
        private DevExpress.XtraEditors.SpinEdit spinEdit_CurrentHeight;
        private DevExpress.XtraEditors.LabelControl label_HeightUp;
        private DevExpress.XtraEditors.SpinEdit spinEdit_HeightUp;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public HeightSetForm(RalteTec.GeoDataBase.SFeatureCls sfclsline)
        {
            InitializeComponent();
            AddNumberFields(comboBoxEdit_Field, sfclsline);
            comboBoxEdit_Field.SelectedIndex = comboBoxEdit_Field.Properties.Items.IndexOf(RvsValueClass.fieldName);
            if (comboBoxEdit_Field.SelectedIndex < 0 && comboBoxEdit_Field.Properties.Items.Count > 0)
                comboBoxEdit_Field.SelectedIndex = 0;
            spinEdit_CurrentHeight.Value = (decimal)RvsValueClass.CurrentHeight;
            spinEdit_HeightUp.Value = (decimal)RvsValueClass.HeightUp;
        }

        /// <summary>线类的数值字段名加入下拉框</summary>
        internal static void AddNumberFields(DevExpress.XtraEditors.ComboBoxEdit combo, RalteTec.GeoDataBase.SFeatureCls cls)
        {
            Fields fields = cls == null ? null : cls.Fields;
            for (int i = 0; fields != null && i < fields.Count; i++)
            {
                FieldType type = fields[i].FieldType;
                if ((type >= FieldType.Byte && type <= FieldType.Double) || type == FieldType.Decimal)
                    combo.Properties.Items.Add(fields[i].FieldName);
            }
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            if (comboBoxEdit_Field.SelectedIndex < 0)
            {
                RalteTec.PlugUtility.XMessageBox.Information("请选择高程字段");
                return;
            }
            RvsValueClass.fieldName = comboBoxEdit_Field.Text;
            RvsValueClass.CurrentHeight = (float)spinEdit_CurrentHeight.Value;
            RvsValueClass.HeightUp = (float)spinEdit_HeightUp.Value;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label_Field = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Field = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_CurrentHeight = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_CurrentHeight = new DevExpress.XtraEditors.SpinEdit();
            this.label_HeightUp = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_HeightUp = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label_Field
            // 
            this.label_Field.Text = "高程字段";
            this.label_Field.SetBounds(12, 15, 130, 20);
            // 
            // comboBoxEdit_Field
            // 
            this.comboBoxEdit_Field.Name = "comboBoxEdit_Field";
            this.comboBoxEdit_Field.SetBounds(150, 12, 210, 22);
            this.comboBoxEdit_Field.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // label_CurrentHeight
            // 
            this.label_CurrentHeight.Text = "起始高程";
            this.label_CurrentHeight.SetBounds(12, 45, 130, 20);
            // 
            // spinEdit_CurrentHeight
            // 
            this.spinEdit_CurrentHeight.Name = "spinEdit_CurrentHeight";
            this.spinEdit_CurrentHeight.SetBounds(150, 42, 210, 22);
            this.spinEdit_CurrentHeight.Properties.MinValue = -100000;
            this.spinEdit_CurrentHeight.Properties.MaxValue = 100000;
            // 
            // label_HeightUp
            // 
            this.label_HeightUp.Text = "高程步长";
            this.label_HeightUp.SetBounds(12, 75, 130, 20);
            // 
            // spinEdit_HeightUp
            // 
            this.spinEdit_HeightUp.Name = "spinEdit_HeightUp";
            this.spinEdit_HeightUp.SetBounds(150, 72, 210, 22);
            this.spinEdit_HeightUp.Properties.MinValue = -100000;
            this.spinEdit_HeightUp.Properties.MaxValue = 100000;
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.SetBounds(190, 108, 80, 26);
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.SetBounds(280, 108, 80, 26);
            // 
            // HeightSetForm
            // 
            this.Controls.Add(this.label_Field);
            this.Controls.Add(this.comboBoxEdit_Field);
            this.Controls.Add(this.label_CurrentHeight);
            this.Controls.Add(this.spinEdit_CurrentHeight);
            this.Controls.Add(this.label_HeightUp);
            this.Controls.Add(this.spinEdit_HeightUp);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.AcceptButton = this.simpleButton_OK;
            this.CancelButton = this.simpleButton_Cancel;
            this.Text = "高程赋值设置";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(380, 146);
            this.ResumeLayout(false);
        }
    }
}
