using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.G3DMappingBase;

namespace GMPrjPlugin
{
    /// <summary>
    /// 设置填图深度：大于 0 的数，以及是否为相对深度（相对地表），存入填图设置（DEPTH、RELATIVEDEPTH）。
    /// </summary>
    public class XtraFormDepth : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControlDepth;
        private TextEdit textEditDepth;
        private CheckEdit checkEditRelative;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;

        public XtraFormDepth()
        {
            InitializeComponent();
            textEditDepth.Text = GMConfigFile.GetValue("DEPTH") ?? "1000";
            checkEditRelative.Checked = GMConfigFile.GetValue("RELATIVEDEPTH") == "1";
        }

        /// <summary>填图深度（文字）</summary>
        public string Depth
        {
            get { return textEditDepth.Text.Trim(); }
            set { textEditDepth.Text = value; }
        }

        /// <summary>相对深度</summary>
        public bool IsRelativeDepth
        {
            get { return checkEditRelative.Checked; }
            set { checkEditRelative.Checked = value; }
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
            this.labelControlDepth = new LabelControl();
            this.textEditDepth = new TextEdit();
            this.checkEditRelative = new CheckEdit();
            this.simpleButtonOK = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRelative.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlDepth
            // 
            this.labelControlDepth.Location = new System.Drawing.Point(16, 23);
            this.labelControlDepth.Name = "labelControlDepth";
            this.labelControlDepth.Size = new System.Drawing.Size(60, 14);
            this.labelControlDepth.Text = "填图深度：";
            // 
            // textEditDepth
            // 
            this.textEditDepth.Location = new System.Drawing.Point(92, 20);
            this.textEditDepth.Name = "textEditDepth";
            this.textEditDepth.Size = new System.Drawing.Size(180, 20);
            this.textEditDepth.TabIndex = 0;
            // 
            // checkEditRelative
            // 
            this.checkEditRelative.Location = new System.Drawing.Point(90, 50);
            this.checkEditRelative.Name = "checkEditRelative";
            this.checkEditRelative.Properties.Caption = "相对深度（自地表起算）";
            this.checkEditRelative.Size = new System.Drawing.Size(182, 19);
            this.checkEditRelative.TabIndex = 1;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(116, 84);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 2;
            this.simpleButtonOK.Text = "确定";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(197, 84);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 3;
            this.simpleButtonCancel.Text = "取消";
            // 
            // XtraFormDepth
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(290, 123);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.checkEditRelative);
            this.Controls.Add(this.textEditDepth);
            this.Controls.Add(this.labelControlDepth);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormDepth";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设置填图深度";
            ((System.ComponentModel.ISupportInitialize)(this.textEditDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRelative.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            double value;
            if (!double.TryParse(Depth, NumberStyles.Float, CultureInfo.InvariantCulture, out value) || value <= 0)
            {
                XtraMessageBox.Show("填图深度须为大于 0 的数。", "设置填图深度");
                return;
            }
            GMConfigFile.SetValue("DEPTH", value.ToString(CultureInfo.InvariantCulture));
            GMConfigFile.SetValue("RELATIVEDEPTH", IsRelativeDepth ? "1" : "0");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
