namespace RalteTec.TDEEditor
{
    partial class PipeModelInfoForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CBType;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit_CornerPara;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IsDoubleCreate;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IsShowEdges;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SMType;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_CBType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_CornerPara = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_IsDoubleCreate = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_IsShowEdges = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_SMType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CBType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CornerPara.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IsDoubleCreate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IsShowEdges.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SMType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(45, 14);
            this.labelControl1.TabIndex = 27;
            this.labelControl1.Text = "拐点处理:";
            // 
            // comboBoxEdit_CBType
            // 
            this.comboBoxEdit_CBType.Location = new System.Drawing.Point(7, 36);
            this.comboBoxEdit_CBType.Name = "comboBoxEdit_CBType";
            this.comboBoxEdit_CBType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_CBType.Properties.Items.AddRange(new object[] {
            "简单延长",
            "复合延长"});
            this.comboBoxEdit_CBType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_CBType.Size = new System.Drawing.Size(148, 20);
            this.comboBoxEdit_CBType.TabIndex = 26;
            this.comboBoxEdit_CBType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_CBType_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(7, 66);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(56, 14);
            this.labelControl2.TabIndex = 32;
            this.labelControl2.Text = "拐点基角P:";
            // 
            // textEdit_CornerPara
            // 
            this.textEdit_CornerPara.Location = new System.Drawing.Point(96, 63);
            this.textEdit_CornerPara.Name = "textEdit_CornerPara";
            this.textEdit_CornerPara.Properties.Mask.EditMask = "f0";
            this.textEdit_CornerPara.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_CornerPara.Size = new System.Drawing.Size(59, 20);
            this.textEdit_CornerPara.TabIndex = 25;
            this.textEdit_CornerPara.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_Thick_EditValueChanging);
            // 
            // checkEdit_IsDoubleCreate
            // 
            this.checkEdit_IsDoubleCreate.Location = new System.Drawing.Point(7, 135);
            this.checkEdit_IsDoubleCreate.Name = "checkEdit_IsDoubleCreate";
            this.checkEdit_IsDoubleCreate.Properties.AutoWidth = true;
            this.checkEdit_IsDoubleCreate.Properties.Caption = "生成实体";
            this.checkEdit_IsDoubleCreate.Size = new System.Drawing.Size(63, 19);
            this.checkEdit_IsDoubleCreate.TabIndex = 30;
            // 
            // checkEdit_IsShowEdges
            // 
            this.checkEdit_IsShowEdges.Location = new System.Drawing.Point(76, 135);
            this.checkEdit_IsShowEdges.Name = "checkEdit_IsShowEdges";
            this.checkEdit_IsShowEdges.Properties.AutoWidth = true;
            this.checkEdit_IsShowEdges.Properties.Caption = "显示边线";
            this.checkEdit_IsShowEdges.Size = new System.Drawing.Size(59, 19);
            this.checkEdit_IsShowEdges.TabIndex = 31;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(7, 99);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(56, 14);
            this.labelControl5.TabIndex = 33;
            this.labelControl5.Text = "拐点平滑法:";
            // 
            // comboBoxEdit_SMType
            // 
            this.comboBoxEdit_SMType.Location = new System.Drawing.Point(96, 96);
            this.comboBoxEdit_SMType.Name = "comboBoxEdit_SMType";
            this.comboBoxEdit_SMType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_SMType.Properties.Items.AddRange(new object[] {
            "基角法",
            "拐角法"});
            this.comboBoxEdit_SMType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_SMType.Size = new System.Drawing.Size(59, 20);
            this.comboBoxEdit_SMType.TabIndex = 34;
            this.comboBoxEdit_SMType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_SMType_SelectedIndexChanged);
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Location = new System.Drawing.Point(28, 168);
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Size = new System.Drawing.Size(55, 21);
            this.simpleButton_OK.TabIndex = 35;
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Location = new System.Drawing.Point(120, 168);
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Size = new System.Drawing.Size(55, 21);
            this.simpleButton_Cancel.TabIndex = 36;
            this.simpleButton_Cancel.Text = "取消";
            // 
            // PipeModelInfoForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.ClientSize = new System.Drawing.Size(207, 192);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.checkEdit_IsShowEdges);
            this.Controls.Add(this.checkEdit_IsDoubleCreate);
            this.Controls.Add(this.textEdit_CornerPara);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.comboBoxEdit_SMType);
            this.Controls.Add(this.comboBoxEdit_CBType);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PipeModelInfoForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CBType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CornerPara.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IsDoubleCreate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IsShowEdges.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SMType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
