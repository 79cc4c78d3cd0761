using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.G3DMappingBase;

namespace GMPrjPlugin
{
    /// <summary>
    /// 设置填图容差：大于 0 的数，存入填图设置（ACCURACY）。
    /// </summary>
    public class XtraFormAccuracy : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControlAccuracy;
        private TextEdit textEditAccuracy;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;

        public XtraFormAccuracy()
        {
            InitializeComponent();
            textEditAccuracy.Text = GMConfigFile.GetValue("ACCURACY") ?? "0.001";
        }

        /// <summary>容差（文字）</summary>
        public string Accuracy
        {
            get { return textEditAccuracy.Text.Trim(); }
            set { textEditAccuracy.Text = value; }
        }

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
            this.labelControlAccuracy = new LabelControl();
            this.textEditAccuracy = new TextEdit();
            this.simpleButtonOK = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAccuracy.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlAccuracy
            // 
            this.labelControlAccuracy.Location = new System.Drawing.Point(16, 23);
            this.labelControlAccuracy.Name = "labelControlAccuracy";
            this.labelControlAccuracy.Size = new System.Drawing.Size(60, 14);
            this.labelControlAccuracy.Text = "填图容差：";
            // 
            // textEditAccuracy
            // 
            this.textEditAccuracy.Location = new System.Drawing.Point(92, 20);
            this.textEditAccuracy.Name = "textEditAccuracy";
            this.textEditAccuracy.Size = new System.Drawing.Size(180, 20);
            this.textEditAccuracy.TabIndex = 0;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(116, 58);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 1;
            this.simpleButtonOK.Text = "确定";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(197, 58);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 2;
            this.simpleButtonCancel.Text = "取消";
            // 
            // XtraFormAccuracy
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(290, 97);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.textEditAccuracy);
            this.Controls.Add(this.labelControlAccuracy);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormAccuracy";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设置容差";
            ((System.ComponentModel.ISupportInitialize)(this.textEditAccuracy.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            double value;
            if (!double.TryParse(Accuracy, NumberStyles.Float, CultureInfo.InvariantCulture, out value) || value <= 0)
            {
                XtraMessageBox.Show("容差须为大于 0 的数。", "设置容差");
                return;
            }
            GMConfigFile.SetValue("ACCURACY", value.ToString(CultureInfo.InvariantCulture));
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
