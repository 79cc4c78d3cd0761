using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 面积量算方式选择窗口
    /// </summary>
    public class AreaMeasureForm : XtraForm
    {
        public AreaMeasureForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 所选量算方式在选项中的序号（从0开始）
        /// </summary>
        public int MeasureType
        {
            get
            {
                return radioGroup1.SelectedIndex;
            }
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1.Name = "labelControl1";
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroup1.Name = "radioGroup1";
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Text = RalteTec.TDEEditor.Plugin.Properties.Resources.String_AreaMeasurement;
            this.labelControl1.Location = new Point(12, 12);
            // 
            // radioGroup1：水平面积、地表面积、空间面积
            // 
            this.radioGroup1.Location = new Point(12, 34);
            this.radioGroup1.Size = new Size(236, 78);
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Horizontal area"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Surface area (over the terrain)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Spatial area (in the points' plane)")});
            this.radioGroup1.SelectedIndex = 0;
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Text = "OK";
            this.simpleButton_OK.Location = new Point(92, 122);
            this.simpleButton_OK.Size = new Size(75, 24);
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Text = "Cancel";
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Location = new Point(173, 122);
            this.simpleButton_Cancel.Size = new Size(75, 24);
            // 
            // AreaMeasureForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            this.CancelButton = this.simpleButton_Cancel;
            this.ClientSize = new Size(260, 158);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.radioGroup1);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AreaMeasureForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = RalteTec.TDEEditor.Plugin.Properties.Resources.String_AreaMeasure;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
