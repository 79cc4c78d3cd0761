namespace RalteTec.MapEditor
{
    partial class PositionToAtttibute
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PositionToAtttibute));
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_X = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Y = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_X = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Y = new DevExpress.XtraEditors.SpinEdit();
            this.imageComboBoxEdit_X = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_Y = new DevExpress.XtraEditors.ImageComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Y.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.ToolTip = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.simpleButton_Cancel.ToolTipTitle = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.ToolTip = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.simpleButton_OK.ToolTipTitle = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.ToolTip = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.labelControl1.ToolTipTitle = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.ToolTip = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.labelControl2.ToolTipTitle = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // checkEdit_X
            // 
            resources.ApplyResources(this.checkEdit_X, "checkEdit_X");
            this.checkEdit_X.Name = "checkEdit_X";
            this.checkEdit_X.Properties.AccessibleDescription = resources.GetString("checkEdit_X.Properties.AccessibleDescription");
            this.checkEdit_X.Properties.AccessibleName = resources.GetString("checkEdit_X.Properties.AccessibleName");
            this.checkEdit_X.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_X.Properties.AutoHeight")));
            this.checkEdit_X.Properties.AutoWidth = true;
            this.checkEdit_X.Properties.Caption = resources.GetString("checkEdit_X.Properties.Caption");
            this.checkEdit_X.Properties.DisplayValueChecked = resources.GetString("checkEdit_X.Properties.DisplayValueChecked");
            this.checkEdit_X.Properties.DisplayValueGrayed = resources.GetString("checkEdit_X.Properties.DisplayValueGrayed");
            this.checkEdit_X.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_X.Properties.DisplayValueUnchecked");
            this.checkEdit_X.ToolTip = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.checkEdit_X.ToolTipTitle = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.checkEdit_X.CheckedChanged += new System.EventHandler(this.checkEdit_X_CheckedChanged);
            // 
            // checkEdit_Y
            // 
            resources.ApplyResources(this.checkEdit_Y, "checkEdit_Y");
            this.checkEdit_Y.Name = "checkEdit_Y";
            this.checkEdit_Y.Properties.AccessibleDescription = resources.GetString("checkEdit_Y.Properties.AccessibleDescription");
            this.checkEdit_Y.Properties.AccessibleName = resources.GetString("checkEdit_Y.Properties.AccessibleName");
            this.checkEdit_Y.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Y.Properties.AutoHeight")));
            this.checkEdit_Y.Properties.AutoWidth = true;
            this.checkEdit_Y.Properties.Caption = resources.GetString("checkEdit_Y.Properties.Caption");
            this.checkEdit_Y.Properties.DisplayValueChecked = resources.GetString("checkEdit_Y.Properties.DisplayValueChecked");
            this.checkEdit_Y.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Y.Properties.DisplayValueGrayed");
            this.checkEdit_Y.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Y.Properties.DisplayValueUnchecked");
            this.checkEdit_Y.ToolTip = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.checkEdit_Y.ToolTipTitle = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.checkEdit_Y.CheckedChanged += new System.EventHandler(this.checkEdit_Y_CheckedChanged);
            // 
            // spinEdit_X
            // 
            resources.ApplyResources(this.spinEdit_X, "spinEdit_X");
            this.spinEdit_X.Name = "spinEdit_X";
            this.spinEdit_X.Properties.AccessibleDescription = resources.GetString("spinEdit_X.Properties.AccessibleDescription");
            this.spinEdit_X.Properties.AccessibleName = resources.GetString("spinEdit_X.Properties.AccessibleName");
            this.spinEdit_X.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_X.Properties.Appearance.GradientMode")));
            this.spinEdit_X.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_X.Properties.Appearance.Image")));
            this.spinEdit_X.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_X.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_X.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_X.Properties.AutoHeight")));
            this.spinEdit_X.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_X.Properties.Mask.AutoComplete")));
            this.spinEdit_X.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_X.Properties.Mask.BeepOnError")));
            this.spinEdit_X.Properties.Mask.EditMask = resources.GetString("spinEdit_X.Properties.Mask.EditMask");
            this.spinEdit_X.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_X.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_X.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_X.Properties.Mask.MaskType")));
            this.spinEdit_X.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_X.Properties.Mask.PlaceHolder")));
            this.spinEdit_X.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_X.Properties.Mask.SaveLiteral")));
            this.spinEdit_X.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_X.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_X.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_X.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_X.Properties.NullValuePrompt = resources.GetString("spinEdit_X.Properties.NullValuePrompt");
            this.spinEdit_X.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_X.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_X.ToolTip = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.spinEdit_X.ToolTipTitle = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // spinEdit_Y
            // 
            resources.ApplyResources(this.spinEdit_Y, "spinEdit_Y");
            this.spinEdit_Y.Name = "spinEdit_Y";
            this.spinEdit_Y.Properties.AccessibleDescription = resources.GetString("spinEdit_Y.Properties.AccessibleDescription");
            this.spinEdit_Y.Properties.AccessibleName = resources.GetString("spinEdit_Y.Properties.AccessibleName");
            this.spinEdit_Y.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Y.Properties.Appearance.GradientMode")));
            this.spinEdit_Y.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Y.Properties.Appearance.Image")));
            this.spinEdit_Y.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Y.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_Y.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Y.Properties.AutoHeight")));
            this.spinEdit_Y.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Y.Properties.Mask.AutoComplete")));
            this.spinEdit_Y.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Y.Properties.Mask.BeepOnError")));
            this.spinEdit_Y.Properties.Mask.EditMask = resources.GetString("spinEdit_Y.Properties.Mask.EditMask");
            this.spinEdit_Y.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Y.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Y.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Y.Properties.Mask.MaskType")));
            this.spinEdit_Y.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Y.Properties.Mask.PlaceHolder")));
            this.spinEdit_Y.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Y.Properties.Mask.SaveLiteral")));
            this.spinEdit_Y.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Y.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Y.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Y.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Y.Properties.NullValuePrompt = resources.GetString("spinEdit_Y.Properties.NullValuePrompt");
            this.spinEdit_Y.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Y.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_Y.ToolTip = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.spinEdit_Y.ToolTipTitle = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // imageComboBoxEdit_X
            // 
            resources.ApplyResources(this.imageComboBoxEdit_X, "imageComboBoxEdit_X");
            this.imageComboBoxEdit_X.Name = "imageComboBoxEdit_X";
            this.imageComboBoxEdit_X.Properties.AccessibleDescription = resources.GetString("imageComboBoxEdit_X.Properties.AccessibleDescription");
            this.imageComboBoxEdit_X.Properties.AccessibleName = resources.GetString("imageComboBoxEdit_X.Properties.AccessibleName");
            this.imageComboBoxEdit_X.Properties.AutoHeight = ((bool)(resources.GetObject("imageComboBoxEdit_X.Properties.AutoHeight")));
            this.imageComboBoxEdit_X.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_X.Properties.Buttons"))))});
            this.imageComboBoxEdit_X.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("imageComboBoxEdit_X.Properties.GlyphAlignment")));
            this.imageComboBoxEdit_X.Properties.NullValuePrompt = resources.GetString("imageComboBoxEdit_X.Properties.NullValuePrompt");
            this.imageComboBoxEdit_X.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("imageComboBoxEdit_X.Properties.NullValuePromptShowForEmptyValue")));
            this.imageComboBoxEdit_X.ToolTip = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.imageComboBoxEdit_X.ToolTipTitle = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // imageComboBoxEdit_Y
            // 
            resources.ApplyResources(this.imageComboBoxEdit_Y, "imageComboBoxEdit_Y");
            this.imageComboBoxEdit_Y.Name = "imageComboBoxEdit_Y";
            this.imageComboBoxEdit_Y.Properties.AccessibleDescription = resources.GetString("imageComboBoxEdit_Y.Properties.AccessibleDescription");
            this.imageComboBoxEdit_Y.Properties.AccessibleName = resources.GetString("imageComboBoxEdit_Y.Properties.AccessibleName");
            this.imageComboBoxEdit_Y.Properties.AutoHeight = ((bool)(resources.GetObject("imageComboBoxEdit_Y.Properties.AutoHeight")));
            this.imageComboBoxEdit_Y.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_Y.Properties.Buttons"))))});
            this.imageComboBoxEdit_Y.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("imageComboBoxEdit_Y.Properties.GlyphAlignment")));
            this.imageComboBoxEdit_Y.Properties.NullValuePrompt = resources.GetString("imageComboBoxEdit_Y.Properties.NullValuePrompt");
            this.imageComboBoxEdit_Y.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("imageComboBoxEdit_Y.Properties.NullValuePromptShowForEmptyValue")));
            this.imageComboBoxEdit_Y.ToolTip = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            this.imageComboBoxEdit_Y.ToolTipTitle = global::RalteTec.MapEditor.Plugin.Properties.Resources.String1;
            // 
            // PositionToAtttibute
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.imageComboBoxEdit_Y);
            this.Controls.Add(this.imageComboBoxEdit_X);
            this.Controls.Add(this.spinEdit_Y);
            this.Controls.Add(this.spinEdit_X);
            this.Controls.Add(this.checkEdit_Y);
            this.Controls.Add(this.checkEdit_X);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PositionToAtttibute";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Y.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_X;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Y;
        private DevExpress.XtraEditors.SpinEdit spinEdit_X;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Y;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_X;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Y;

    }
}
