namespace RalteTec.WorkSpace
{
    partial class OutputWebImg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputWebImg));
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Height = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Map = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Map = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_File = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_File = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl_Height = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Width = new DevExpress.XtraEditors.LabelControl();
            this.colorEdit_BackColor = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.checkEdit_TransparentBack = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_HighQuality = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl_Setting = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_Width = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Map.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_File.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit_BackColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TransparentBack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_HighQuality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Setting)).BeginInit();
            this.groupControl_Setting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Width.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // textEdit_Height
            // 
            resources.ApplyResources(this.textEdit_Height, "textEdit_Height");
            this.textEdit_Height.Name = "textEdit_Height";
            this.textEdit_Height.Properties.Mask.EditMask = resources.GetString("textEdit_Height.Properties.Mask.EditMask");
            this.textEdit_Height.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Height.Properties.Mask.MaskType")));
            this.textEdit_Height.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_Height_EditValueChanging);
            // 
            // labelControl_Map
            // 
            resources.ApplyResources(this.labelControl_Map, "labelControl_Map");
            this.labelControl_Map.Name = "labelControl_Map";
            // 
            // comboBoxEdit_Map
            // 
            resources.ApplyResources(this.comboBoxEdit_Map, "comboBoxEdit_Map");
            this.comboBoxEdit_Map.Name = "comboBoxEdit_Map";
            this.comboBoxEdit_Map.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Map.Properties.Buttons"))))});
            this.comboBoxEdit_Map.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Map.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Map_SelectedIndexChanged);
            // 
            // labelControl_File
            // 
            resources.ApplyResources(this.labelControl_File, "labelControl_File");
            this.labelControl_File.Name = "labelControl_File";
            // 
            // buttonEdit_File
            // 
            resources.ApplyResources(this.buttonEdit_File, "buttonEdit_File");
            this.buttonEdit_File.Name = "buttonEdit_File";
            this.buttonEdit_File.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_File.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_File_ButtonClick);
            this.buttonEdit_File.EditValueChanged += new System.EventHandler(this.buttonEdit_File_EditValueChanged);
            // 
            // labelControl_Height
            // 
            resources.ApplyResources(this.labelControl_Height, "labelControl_Height");
            this.labelControl_Height.Name = "labelControl_Height";
            // 
            // labelControl_Width
            // 
            resources.ApplyResources(this.labelControl_Width, "labelControl_Width");
            this.labelControl_Width.Name = "labelControl_Width";
            // 
            // colorEdit_BackColor
            // 
            resources.ApplyResources(this.colorEdit_BackColor, "colorEdit_BackColor");
            this.colorEdit_BackColor.Name = "colorEdit_BackColor";
            this.colorEdit_BackColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEdit_BackColor.Properties.Buttons"))))});
            this.colorEdit_BackColor.SelectColorNumber = 0;
            // 
            // checkEdit_TransparentBack
            // 
            resources.ApplyResources(this.checkEdit_TransparentBack, "checkEdit_TransparentBack");
            this.checkEdit_TransparentBack.Name = "checkEdit_TransparentBack";
            this.checkEdit_TransparentBack.Properties.AutoWidth = true;
            this.checkEdit_TransparentBack.Properties.Caption = resources.GetString("checkEdit_TransparentBack.Properties.Caption");
            this.checkEdit_TransparentBack.CheckedChanged += new System.EventHandler(this.checkEdit_TransparentBack_CheckedChanged);
            // 
            // checkEdit_HighQuality
            // 
            resources.ApplyResources(this.checkEdit_HighQuality, "checkEdit_HighQuality");
            this.checkEdit_HighQuality.Name = "checkEdit_HighQuality";
            this.checkEdit_HighQuality.Properties.AutoWidth = true;
            this.checkEdit_HighQuality.Properties.Caption = resources.GetString("checkEdit_HighQuality.Properties.Caption");
            // 
            // groupControl_Setting
            // 
            resources.ApplyResources(this.groupControl_Setting, "groupControl_Setting");
            this.groupControl_Setting.Controls.Add(this.labelControl_Map);
            this.groupControl_Setting.Controls.Add(this.checkEdit_HighQuality);
            this.groupControl_Setting.Controls.Add(this.comboBoxEdit_Map);
            this.groupControl_Setting.Controls.Add(this.colorEdit_BackColor);
            this.groupControl_Setting.Controls.Add(this.checkEdit_TransparentBack);
            this.groupControl_Setting.Controls.Add(this.labelControl_Height);
            this.groupControl_Setting.Controls.Add(this.textEdit_Width);
            this.groupControl_Setting.Controls.Add(this.textEdit_Height);
            this.groupControl_Setting.Controls.Add(this.labelControl_Width);
            this.groupControl_Setting.Name = "groupControl_Setting";
            // 
            // textEdit_Width
            // 
            resources.ApplyResources(this.textEdit_Width, "textEdit_Width");
            this.textEdit_Width.Name = "textEdit_Width";
            this.textEdit_Width.Properties.Mask.EditMask = resources.GetString("textEdit_Width.Properties.Mask.EditMask");
            this.textEdit_Width.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Width.Properties.Mask.MaskType")));
            this.textEdit_Width.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_Height_EditValueChanging);
            // 
            // OutputWebImg
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl_Setting);
            this.Controls.Add(this.buttonEdit_File);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.labelControl_File);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutputWebImg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Map.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_File.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEdit_BackColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TransparentBack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_HighQuality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Setting)).EndInit();
            this.groupControl_Setting.ResumeLayout(false);
            this.groupControl_Setting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Width.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
		private DevExpress.XtraEditors.TextEdit textEdit_Height;
		private DevExpress.XtraEditors.LabelControl labelControl_Map;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Map;
		private DevExpress.XtraEditors.LabelControl labelControl_File;
		private DevExpress.XtraEditors.ButtonEdit buttonEdit_File;
		private DevExpress.XtraEditors.LabelControl labelControl_Height;
		private DevExpress.XtraEditors.LabelControl labelControl_Width;
		private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorEdit_BackColor;
		private DevExpress.XtraEditors.CheckEdit checkEdit_TransparentBack;
		private DevExpress.XtraEditors.CheckEdit checkEdit_HighQuality;
		private DevExpress.XtraEditors.GroupControl groupControl_Setting;
		private DevExpress.XtraEditors.TextEdit textEdit_Width;
	}
}
