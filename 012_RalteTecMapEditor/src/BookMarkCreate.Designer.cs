namespace RalteTec.MapEditor
{
    partial class BookMarkCreate
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Ymax;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Xmax;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Ymin;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Xmin;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.GroupControl groupControl1;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookMarkCreate));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.spinEdit_Ymax = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Xmax = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Ymin = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Xmin = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Ymax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Xmax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Ymin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Xmin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AccessibleDescription = resources.GetString("textEdit1.Properties.AccessibleDescription");
            this.textEdit1.Properties.AccessibleName = resources.GetString("textEdit1.Properties.AccessibleName");
            this.textEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit1.Properties.AutoHeight")));
            this.textEdit1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit1.Properties.Mask.AutoComplete")));
            this.textEdit1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit1.Properties.Mask.BeepOnError")));
            this.textEdit1.Properties.Mask.EditMask = resources.GetString("textEdit1.Properties.Mask.EditMask");
            this.textEdit1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit1.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit1.Properties.Mask.MaskType")));
            this.textEdit1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit1.Properties.Mask.PlaceHolder")));
            this.textEdit1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit1.Properties.Mask.SaveLiteral")));
            this.textEdit1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit1.Properties.Mask.ShowPlaceHolders")));
            this.textEdit1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit1.Properties.NullValuePrompt = resources.GetString("textEdit1.Properties.NullValuePrompt");
            this.textEdit1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit1.Properties.NullValuePromptShowForEmptyValue")));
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
            // spinEdit_Ymax
            // 
            resources.ApplyResources(this.spinEdit_Ymax, "spinEdit_Ymax");
            this.spinEdit_Ymax.Name = "spinEdit_Ymax";
            this.spinEdit_Ymax.Properties.AccessibleDescription = resources.GetString("spinEdit_Ymax.Properties.AccessibleDescription");
            this.spinEdit_Ymax.Properties.AccessibleName = resources.GetString("spinEdit_Ymax.Properties.AccessibleName");
            this.spinEdit_Ymax.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Ymax.Properties.Appearance.GradientMode")));
            this.spinEdit_Ymax.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Ymax.Properties.Appearance.Image")));
            this.spinEdit_Ymax.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Ymax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_Ymax.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Ymax.Properties.AutoHeight")));
            this.spinEdit_Ymax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Ymax.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Ymax.Properties.Mask.AutoComplete")));
            this.spinEdit_Ymax.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Ymax.Properties.Mask.BeepOnError")));
            this.spinEdit_Ymax.Properties.Mask.EditMask = resources.GetString("spinEdit_Ymax.Properties.Mask.EditMask");
            this.spinEdit_Ymax.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Ymax.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Ymax.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Ymax.Properties.Mask.MaskType")));
            this.spinEdit_Ymax.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Ymax.Properties.Mask.PlaceHolder")));
            this.spinEdit_Ymax.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Ymax.Properties.Mask.SaveLiteral")));
            this.spinEdit_Ymax.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Ymax.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Ymax.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Ymax.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Ymax.Properties.NullValuePrompt = resources.GetString("spinEdit_Ymax.Properties.NullValuePrompt");
            this.spinEdit_Ymax.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Ymax.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // spinEdit_Xmax
            // 
            resources.ApplyResources(this.spinEdit_Xmax, "spinEdit_Xmax");
            this.spinEdit_Xmax.Name = "spinEdit_Xmax";
            this.spinEdit_Xmax.Properties.AccessibleDescription = resources.GetString("spinEdit_Xmax.Properties.AccessibleDescription");
            this.spinEdit_Xmax.Properties.AccessibleName = resources.GetString("spinEdit_Xmax.Properties.AccessibleName");
            this.spinEdit_Xmax.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Xmax.Properties.Appearance.GradientMode")));
            this.spinEdit_Xmax.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Xmax.Properties.Appearance.Image")));
            this.spinEdit_Xmax.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Xmax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_Xmax.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Xmax.Properties.AutoHeight")));
            this.spinEdit_Xmax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Xmax.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Xmax.Properties.Mask.AutoComplete")));
            this.spinEdit_Xmax.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Xmax.Properties.Mask.BeepOnError")));
            this.spinEdit_Xmax.Properties.Mask.EditMask = resources.GetString("spinEdit_Xmax.Properties.Mask.EditMask");
            this.spinEdit_Xmax.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Xmax.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Xmax.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Xmax.Properties.Mask.MaskType")));
            this.spinEdit_Xmax.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Xmax.Properties.Mask.PlaceHolder")));
            this.spinEdit_Xmax.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Xmax.Properties.Mask.SaveLiteral")));
            this.spinEdit_Xmax.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Xmax.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Xmax.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Xmax.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Xmax.Properties.NullValuePrompt = resources.GetString("spinEdit_Xmax.Properties.NullValuePrompt");
            this.spinEdit_Xmax.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Xmax.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // spinEdit_Ymin
            // 
            resources.ApplyResources(this.spinEdit_Ymin, "spinEdit_Ymin");
            this.spinEdit_Ymin.Name = "spinEdit_Ymin";
            this.spinEdit_Ymin.Properties.AccessibleDescription = resources.GetString("spinEdit_Ymin.Properties.AccessibleDescription");
            this.spinEdit_Ymin.Properties.AccessibleName = resources.GetString("spinEdit_Ymin.Properties.AccessibleName");
            this.spinEdit_Ymin.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Ymin.Properties.Appearance.GradientMode")));
            this.spinEdit_Ymin.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Ymin.Properties.Appearance.Image")));
            this.spinEdit_Ymin.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Ymin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_Ymin.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Ymin.Properties.AutoHeight")));
            this.spinEdit_Ymin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Ymin.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Ymin.Properties.Mask.AutoComplete")));
            this.spinEdit_Ymin.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Ymin.Properties.Mask.BeepOnError")));
            this.spinEdit_Ymin.Properties.Mask.EditMask = resources.GetString("spinEdit_Ymin.Properties.Mask.EditMask");
            this.spinEdit_Ymin.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Ymin.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Ymin.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Ymin.Properties.Mask.MaskType")));
            this.spinEdit_Ymin.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Ymin.Properties.Mask.PlaceHolder")));
            this.spinEdit_Ymin.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Ymin.Properties.Mask.SaveLiteral")));
            this.spinEdit_Ymin.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Ymin.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Ymin.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Ymin.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Ymin.Properties.NullValuePrompt = resources.GetString("spinEdit_Ymin.Properties.NullValuePrompt");
            this.spinEdit_Ymin.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Ymin.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // spinEdit_Xmin
            // 
            resources.ApplyResources(this.spinEdit_Xmin, "spinEdit_Xmin");
            this.spinEdit_Xmin.Name = "spinEdit_Xmin";
            this.spinEdit_Xmin.Properties.AccessibleDescription = resources.GetString("spinEdit_Xmin.Properties.AccessibleDescription");
            this.spinEdit_Xmin.Properties.AccessibleName = resources.GetString("spinEdit_Xmin.Properties.AccessibleName");
            this.spinEdit_Xmin.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Xmin.Properties.Appearance.GradientMode")));
            this.spinEdit_Xmin.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Xmin.Properties.Appearance.Image")));
            this.spinEdit_Xmin.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Xmin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_Xmin.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Xmin.Properties.AutoHeight")));
            this.spinEdit_Xmin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Xmin.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Xmin.Properties.Mask.AutoComplete")));
            this.spinEdit_Xmin.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Xmin.Properties.Mask.BeepOnError")));
            this.spinEdit_Xmin.Properties.Mask.EditMask = resources.GetString("spinEdit_Xmin.Properties.Mask.EditMask");
            this.spinEdit_Xmin.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Xmin.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Xmin.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Xmin.Properties.Mask.MaskType")));
            this.spinEdit_Xmin.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Xmin.Properties.Mask.PlaceHolder")));
            this.spinEdit_Xmin.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Xmin.Properties.Mask.SaveLiteral")));
            this.spinEdit_Xmin.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Xmin.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Xmin.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Xmin.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Xmin.Properties.NullValuePrompt = resources.GetString("spinEdit_Xmin.Properties.NullValuePrompt");
            this.spinEdit_Xmin.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Xmin.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.spinEdit_Xmin);
            this.groupControl1.Controls.Add(this.spinEdit_Ymax);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.spinEdit_Xmax);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.spinEdit_Ymin);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Name = "groupControl1";

            // 
            // BookMarkCreate
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BookMarkCreate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Ymax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Xmax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Ymin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Xmin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
