namespace RalteTec.MapEditor
{
    partial class ManualLineForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualLineForm));
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_LinType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gpControl = new DevExpress.XtraEditors.GroupControl();
            this.xCoordLabel = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_YLength = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_XLength = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Y = new DevExpress.XtraEditors.TextEdit();
            this.yLengthLabel = new DevExpress.XtraEditors.LabelControl();
            this.xLengthLabel = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_X = new DevExpress.XtraEditors.TextEdit();
            this.yCoordLabel = new DevExpress.XtraEditors.LabelControl();
            this.egLabel2 = new DevExpress.XtraEditors.LabelControl();
            this.egLabel1 = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton_LinInfo = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_CoordMp = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_CoordDMS = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_CoordD = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_CoordM = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_DistanceDMS = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_DistanceMp = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_DistanceLp = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LinType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpControl)).BeginInit();
            this.gpControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_YLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_XLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CoordMp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CoordDMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CoordD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CoordM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DistanceDMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DistanceMp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DistanceLp.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // comboBoxEdit_LinType
            // 
            resources.ApplyResources(this.comboBoxEdit_LinType, "comboBoxEdit_LinType");
            this.comboBoxEdit_LinType.Name = "comboBoxEdit_LinType";
            this.comboBoxEdit_LinType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_LinType.Properties.Buttons"))))});
            this.comboBoxEdit_LinType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_LinType.Properties.Items"),
            resources.GetString("comboBoxEdit_LinType.Properties.Items1"),
            resources.GetString("comboBoxEdit_LinType.Properties.Items2"),
            resources.GetString("comboBoxEdit_LinType.Properties.Items3")});
            this.comboBoxEdit_LinType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_LinType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_LinType_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // gpControl
            // 
            resources.ApplyResources(this.gpControl, "gpControl");
            this.gpControl.Controls.Add(this.xCoordLabel);
            this.gpControl.Controls.Add(this.textEdit_YLength);
            this.gpControl.Controls.Add(this.textEdit_XLength);
            this.gpControl.Controls.Add(this.textEdit_Y);
            this.gpControl.Controls.Add(this.yLengthLabel);
            this.gpControl.Controls.Add(this.xLengthLabel);
            this.gpControl.Controls.Add(this.textEdit_X);
            this.gpControl.Controls.Add(this.yCoordLabel);
            this.gpControl.Controls.Add(this.egLabel2);
            this.gpControl.Controls.Add(this.egLabel1);
            this.gpControl.Controls.Add(this.memoEdit1);
            this.gpControl.Name = "gpControl";
            // 
            // xCoordLabel
            // 
            resources.ApplyResources(this.xCoordLabel, "xCoordLabel");
            this.xCoordLabel.Name = "xCoordLabel";
            // 
            // textEdit_YLength
            // 
            resources.ApplyResources(this.textEdit_YLength, "textEdit_YLength");
            this.textEdit_YLength.Name = "textEdit_YLength";
            this.textEdit_YLength.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_YLength.Properties.Mask.MaskType")));
            this.textEdit_YLength.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_XYLength_EditValueChanging);
            // 
            // textEdit_XLength
            // 
            resources.ApplyResources(this.textEdit_XLength, "textEdit_XLength");
            this.textEdit_XLength.Name = "textEdit_XLength";
            this.textEdit_XLength.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_XLength.Properties.Mask.MaskType")));
            this.textEdit_XLength.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_XYLength_EditValueChanging);
            // 
            // textEdit_Y
            // 
            resources.ApplyResources(this.textEdit_Y, "textEdit_Y");
            this.textEdit_Y.Name = "textEdit_Y";
            this.textEdit_Y.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Y.Properties.Mask.MaskType")));
            // 
            // yLengthLabel
            // 
            resources.ApplyResources(this.yLengthLabel, "yLengthLabel");
            this.yLengthLabel.Name = "yLengthLabel";
            // 
            // xLengthLabel
            // 
            resources.ApplyResources(this.xLengthLabel, "xLengthLabel");
            this.xLengthLabel.Name = "xLengthLabel";
            // 
            // textEdit_X
            // 
            resources.ApplyResources(this.textEdit_X, "textEdit_X");
            this.textEdit_X.Name = "textEdit_X";
            this.textEdit_X.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_X.Properties.Mask.MaskType")));
            // 
            // yCoordLabel
            // 
            resources.ApplyResources(this.yCoordLabel, "yCoordLabel");
            this.yCoordLabel.Name = "yCoordLabel";
            // 
            // egLabel2
            // 
            resources.ApplyResources(this.egLabel2, "egLabel2");
            this.egLabel2.Name = "egLabel2";
            // 
            // egLabel1
            // 
            resources.ApplyResources(this.egLabel1, "egLabel1");
            this.egLabel1.Name = "egLabel1";
            // 
            // memoEdit1
            // 
            resources.ApplyResources(this.memoEdit1, "memoEdit1");
            this.memoEdit1.Name = "memoEdit1";
            // 
            // simpleButton_LinInfo
            // 
            resources.ApplyResources(this.simpleButton_LinInfo, "simpleButton_LinInfo");
            this.simpleButton_LinInfo.Name = "simpleButton_LinInfo";
            this.simpleButton_LinInfo.Click += new System.EventHandler(this.simpleButton_LinInfo_Click);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.checkEdit_CoordMp);
            this.groupControl2.Controls.Add(this.checkEdit_CoordDMS);
            this.groupControl2.Controls.Add(this.checkEdit_CoordD);
            this.groupControl2.Controls.Add(this.checkEdit_CoordM);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // checkEdit_CoordMp
            // 
            resources.ApplyResources(this.checkEdit_CoordMp, "checkEdit_CoordMp");
            this.checkEdit_CoordMp.Name = "checkEdit_CoordMp";
            this.checkEdit_CoordMp.Properties.AutoWidth = true;
            this.checkEdit_CoordMp.Properties.Caption = resources.GetString("checkEdit_CoordMp.Properties.Caption");
            this.checkEdit_CoordMp.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_CoordMp.CheckedChanged += new System.EventHandler(this.checkEdit_CoordMp_CheckedChanged);
            // 
            // checkEdit_CoordDMS
            // 
            resources.ApplyResources(this.checkEdit_CoordDMS, "checkEdit_CoordDMS");
            this.checkEdit_CoordDMS.Name = "checkEdit_CoordDMS";
            this.checkEdit_CoordDMS.Properties.AutoWidth = true;
            this.checkEdit_CoordDMS.Properties.Caption = resources.GetString("checkEdit_CoordDMS.Properties.Caption");
            this.checkEdit_CoordDMS.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_CoordDMS.CheckedChanged += new System.EventHandler(this.checkEdit_CoordDMS_CheckedChanged);
            // 
            // checkEdit_CoordD
            // 
            resources.ApplyResources(this.checkEdit_CoordD, "checkEdit_CoordD");
            this.checkEdit_CoordD.Name = "checkEdit_CoordD";
            this.checkEdit_CoordD.Properties.AutoWidth = true;
            this.checkEdit_CoordD.Properties.Caption = resources.GetString("checkEdit_CoordD.Properties.Caption");
            this.checkEdit_CoordD.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_CoordD.CheckedChanged += new System.EventHandler(this.checkEdit_CoordD_CheckedChanged);
            // 
            // checkEdit_CoordM
            // 
            resources.ApplyResources(this.checkEdit_CoordM, "checkEdit_CoordM");
            this.checkEdit_CoordM.Name = "checkEdit_CoordM";
            this.checkEdit_CoordM.Properties.AutoWidth = true;
            this.checkEdit_CoordM.Properties.Caption = resources.GetString("checkEdit_CoordM.Properties.Caption");
            this.checkEdit_CoordM.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_CoordM.CheckedChanged += new System.EventHandler(this.checkEdit_CoordM_CheckedChanged);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.checkEdit_DistanceDMS);
            this.groupControl3.Controls.Add(this.checkEdit_DistanceMp);
            this.groupControl3.Controls.Add(this.checkEdit_DistanceLp);
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Name = "groupControl3";
            // 
            // checkEdit_DistanceDMS
            // 
            resources.ApplyResources(this.checkEdit_DistanceDMS, "checkEdit_DistanceDMS");
            this.checkEdit_DistanceDMS.Name = "checkEdit_DistanceDMS";
            this.checkEdit_DistanceDMS.Properties.AutoWidth = true;
            this.checkEdit_DistanceDMS.Properties.Caption = resources.GetString("checkEdit_DistanceDMS.Properties.Caption");
            this.checkEdit_DistanceDMS.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_DistanceDMS.CheckedChanged += new System.EventHandler(this.checkEdit_DistanceDMS_CheckedChanged);
            // 
            // checkEdit_DistanceMp
            // 
            resources.ApplyResources(this.checkEdit_DistanceMp, "checkEdit_DistanceMp");
            this.checkEdit_DistanceMp.Name = "checkEdit_DistanceMp";
            this.checkEdit_DistanceMp.Properties.AutoWidth = true;
            this.checkEdit_DistanceMp.Properties.Caption = resources.GetString("checkEdit_DistanceMp.Properties.Caption");
            this.checkEdit_DistanceMp.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_DistanceMp.CheckedChanged += new System.EventHandler(this.checkEdit_DistanceMp_CheckedChanged);
            // 
            // checkEdit_DistanceLp
            // 
            resources.ApplyResources(this.checkEdit_DistanceLp, "checkEdit_DistanceLp");
            this.checkEdit_DistanceLp.Name = "checkEdit_DistanceLp";
            this.checkEdit_DistanceLp.Properties.AutoWidth = true;
            this.checkEdit_DistanceLp.Properties.Caption = resources.GetString("checkEdit_DistanceLp.Properties.Caption");
            this.checkEdit_DistanceLp.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_DistanceLp.CheckedChanged += new System.EventHandler(this.checkEdit_DistanceLp_CheckedChanged);
            // The dialog opens on a free line (its coordinate list shown, the other fields hidden) in map units.
            this.comboBoxEdit_LinType.SelectedIndex = 0;
            this.checkEdit_CoordMp.Checked = true;
            this.checkEdit_DistanceMp.Checked = true;
            // 
            // ManualLineForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.simpleButton_LinInfo);
            this.Controls.Add(this.gpControl);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.comboBoxEdit_LinType);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualLineForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LinType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpControl)).EndInit();
            this.gpControl.ResumeLayout(false);
            this.gpControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_YLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_XLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CoordMp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CoordDMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CoordD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CoordM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DistanceDMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DistanceMp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DistanceLp.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_LinType;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl gpControl;
        private DevExpress.XtraEditors.LabelControl egLabel2;
        private DevExpress.XtraEditors.LabelControl egLabel1;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_LinInfo;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CoordMp;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CoordDMS;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CoordD;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CoordM;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_DistanceDMS;
        private DevExpress.XtraEditors.CheckEdit checkEdit_DistanceMp;
        private DevExpress.XtraEditors.CheckEdit checkEdit_DistanceLp;
        private DevExpress.XtraEditors.TextEdit textEdit_YLength;
        private DevExpress.XtraEditors.TextEdit textEdit_XLength;
        private DevExpress.XtraEditors.TextEdit textEdit_Y;
        private DevExpress.XtraEditors.LabelControl yLengthLabel;
        private DevExpress.XtraEditors.LabelControl xLengthLabel;
        private DevExpress.XtraEditors.TextEdit textEdit_X;
        private DevExpress.XtraEditors.LabelControl yCoordLabel;
        private DevExpress.XtraEditors.LabelControl xCoordLabel;
    }
}
