namespace RalteTec.TDEEditor {
    partial class ModelSelForm {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelSelForm));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_SelModel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.spinEdit_Flyoffset = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SelModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Flyoffset.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // comboBoxEdit_SelModel
            // 
            resources.ApplyResources(this.comboBoxEdit_SelModel, "comboBoxEdit_SelModel");
            this.comboBoxEdit_SelModel.Name = "comboBoxEdit_SelModel";
            this.comboBoxEdit_SelModel.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_SelModel.Properties.AccessibleDescription");
            this.comboBoxEdit_SelModel.Properties.AccessibleName = resources.GetString("comboBoxEdit_SelModel.Properties.AccessibleName");
            this.comboBoxEdit_SelModel.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_SelModel.Properties.AutoHeight")));
            this.comboBoxEdit_SelModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_SelModel.Properties.Buttons"))))});
            this.comboBoxEdit_SelModel.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_SelModel.Properties.NullValuePrompt");
            this.comboBoxEdit_SelModel.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_SelModel.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_SelModel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_SelModel.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_SelModel_SelectedIndexChanged);
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AccessibleDescription = resources.GetString("pictureEdit1.Properties.AccessibleDescription");
            this.pictureEdit1.Properties.AccessibleName = resources.GetString("pictureEdit1.Properties.AccessibleName");
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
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
            // 
            // spinEdit_Flyoffset
            // 
            resources.ApplyResources(this.spinEdit_Flyoffset, "spinEdit_Flyoffset");
            this.spinEdit_Flyoffset.Name = "spinEdit_Flyoffset";
            this.spinEdit_Flyoffset.Properties.AccessibleDescription = resources.GetString("spinEdit_Flyoffset.Properties.AccessibleDescription");
            this.spinEdit_Flyoffset.Properties.AccessibleName = resources.GetString("spinEdit_Flyoffset.Properties.AccessibleName");
            this.spinEdit_Flyoffset.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Flyoffset.Properties.Appearance.GradientMode")));
            this.spinEdit_Flyoffset.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Flyoffset.Properties.Appearance.Image")));
            this.spinEdit_Flyoffset.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Flyoffset.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Flyoffset.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Flyoffset.Properties.AutoHeight")));
            this.spinEdit_Flyoffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Flyoffset.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_Flyoffset.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Flyoffset.Properties.Mask.AutoComplete")));
            this.spinEdit_Flyoffset.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Flyoffset.Properties.Mask.BeepOnError")));
            this.spinEdit_Flyoffset.Properties.Mask.EditMask = resources.GetString("spinEdit_Flyoffset.Properties.Mask.EditMask");
            this.spinEdit_Flyoffset.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Flyoffset.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Flyoffset.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Flyoffset.Properties.Mask.MaskType")));
            this.spinEdit_Flyoffset.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Flyoffset.Properties.Mask.PlaceHolder")));
            this.spinEdit_Flyoffset.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Flyoffset.Properties.Mask.SaveLiteral")));
            this.spinEdit_Flyoffset.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Flyoffset.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Flyoffset.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Flyoffset.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Flyoffset.Properties.MaxValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.spinEdit_Flyoffset.Properties.NullValuePrompt = resources.GetString("spinEdit_Flyoffset.Properties.NullValuePrompt");
            this.spinEdit_Flyoffset.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Flyoffset.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // ModelSelForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.comboBoxEdit_SelModel);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.spinEdit_Flyoffset);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModelSelForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SelModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Flyoffset.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SelModel;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Flyoffset;
    }
}
