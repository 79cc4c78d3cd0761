namespace RalteTec.MapEditor
{
    partial class CopyArray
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyArray));
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Row = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Column = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_RowGap = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_ColumnGap = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Angle = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Row.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Column.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_RowGap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ColumnGap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Angle.Properties)).BeginInit();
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // spinEdit_Row
            // 
            resources.ApplyResources(this.spinEdit_Row, "spinEdit_Row");
            this.spinEdit_Row.Name = "spinEdit_Row";
            this.spinEdit_Row.Properties.AccessibleDescription = resources.GetString("spinEdit_Row.Properties.AccessibleDescription");
            this.spinEdit_Row.Properties.AccessibleName = resources.GetString("spinEdit_Row.Properties.AccessibleName");
            this.spinEdit_Row.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Row.Properties.Appearance.GradientMode")));
            this.spinEdit_Row.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Row.Properties.Appearance.Image")));
            this.spinEdit_Row.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Row.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Row.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Row.Properties.AutoHeight")));
            this.spinEdit_Row.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Row.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Row.Properties.Mask.AutoComplete")));
            this.spinEdit_Row.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Row.Properties.Mask.BeepOnError")));
            this.spinEdit_Row.Properties.Mask.EditMask = resources.GetString("spinEdit_Row.Properties.Mask.EditMask");
            this.spinEdit_Row.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Row.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Row.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Row.Properties.Mask.MaskType")));
            this.spinEdit_Row.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Row.Properties.Mask.PlaceHolder")));
            this.spinEdit_Row.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Row.Properties.Mask.SaveLiteral")));
            this.spinEdit_Row.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Row.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Row.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Row.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Row.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit_Row.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_Row.Properties.NullValuePrompt = resources.GetString("spinEdit_Row.Properties.NullValuePrompt");
            this.spinEdit_Row.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Row.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_Row.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_RowColumn_EditValueChanging);
            // 
            // spinEdit_Column
            // 
            resources.ApplyResources(this.spinEdit_Column, "spinEdit_Column");
            this.spinEdit_Column.Name = "spinEdit_Column";
            this.spinEdit_Column.Properties.AccessibleDescription = resources.GetString("spinEdit_Column.Properties.AccessibleDescription");
            this.spinEdit_Column.Properties.AccessibleName = resources.GetString("spinEdit_Column.Properties.AccessibleName");
            this.spinEdit_Column.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Column.Properties.Appearance.GradientMode")));
            this.spinEdit_Column.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Column.Properties.Appearance.Image")));
            this.spinEdit_Column.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Column.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Column.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Column.Properties.AutoHeight")));
            this.spinEdit_Column.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Column.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Column.Properties.Mask.AutoComplete")));
            this.spinEdit_Column.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Column.Properties.Mask.BeepOnError")));
            this.spinEdit_Column.Properties.Mask.EditMask = resources.GetString("spinEdit_Column.Properties.Mask.EditMask");
            this.spinEdit_Column.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Column.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Column.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Column.Properties.Mask.MaskType")));
            this.spinEdit_Column.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Column.Properties.Mask.PlaceHolder")));
            this.spinEdit_Column.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Column.Properties.Mask.SaveLiteral")));
            this.spinEdit_Column.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Column.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Column.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Column.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Column.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit_Column.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_Column.Properties.NullValuePrompt = resources.GetString("spinEdit_Column.Properties.NullValuePrompt");
            this.spinEdit_Column.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Column.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_Column.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_RowColumn_EditValueChanging);
            // 
            // spinEdit_RowGap
            // 
            resources.ApplyResources(this.spinEdit_RowGap, "spinEdit_RowGap");
            this.spinEdit_RowGap.Name = "spinEdit_RowGap";
            this.spinEdit_RowGap.Properties.AccessibleDescription = resources.GetString("spinEdit_RowGap.Properties.AccessibleDescription");
            this.spinEdit_RowGap.Properties.AccessibleName = resources.GetString("spinEdit_RowGap.Properties.AccessibleName");
            this.spinEdit_RowGap.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_RowGap.Properties.Appearance.GradientMode")));
            this.spinEdit_RowGap.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_RowGap.Properties.Appearance.Image")));
            this.spinEdit_RowGap.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_RowGap.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_RowGap.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_RowGap.Properties.AutoHeight")));
            this.spinEdit_RowGap.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_RowGap.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_RowGap.Properties.Mask.AutoComplete")));
            this.spinEdit_RowGap.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_RowGap.Properties.Mask.BeepOnError")));
            this.spinEdit_RowGap.Properties.Mask.EditMask = resources.GetString("spinEdit_RowGap.Properties.Mask.EditMask");
            this.spinEdit_RowGap.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_RowGap.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_RowGap.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_RowGap.Properties.Mask.MaskType")));
            this.spinEdit_RowGap.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_RowGap.Properties.Mask.PlaceHolder")));
            this.spinEdit_RowGap.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_RowGap.Properties.Mask.SaveLiteral")));
            this.spinEdit_RowGap.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_RowGap.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_RowGap.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_RowGap.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_RowGap.Properties.MaxValue = new decimal(new int[] {
            -469762048,
            -590869294,
            5421010,
            0});
            this.spinEdit_RowGap.Properties.MinValue = new decimal(new int[] {
            -469762048,
            -590869294,
            5421010,
            -2147483648});
            this.spinEdit_RowGap.Properties.NullValuePrompt = resources.GetString("spinEdit_RowGap.Properties.NullValuePrompt");
            this.spinEdit_RowGap.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_RowGap.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_RowGap.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_RowColumnGap_EditValueChanging);
            // 
            // spinEdit_ColumnGap
            // 
            resources.ApplyResources(this.spinEdit_ColumnGap, "spinEdit_ColumnGap");
            this.spinEdit_ColumnGap.Name = "spinEdit_ColumnGap";
            this.spinEdit_ColumnGap.Properties.AccessibleDescription = resources.GetString("spinEdit_ColumnGap.Properties.AccessibleDescription");
            this.spinEdit_ColumnGap.Properties.AccessibleName = resources.GetString("spinEdit_ColumnGap.Properties.AccessibleName");
            this.spinEdit_ColumnGap.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_ColumnGap.Properties.Appearance.GradientMode")));
            this.spinEdit_ColumnGap.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_ColumnGap.Properties.Appearance.Image")));
            this.spinEdit_ColumnGap.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_ColumnGap.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_ColumnGap.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_ColumnGap.Properties.AutoHeight")));
            this.spinEdit_ColumnGap.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_ColumnGap.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_ColumnGap.Properties.Mask.AutoComplete")));
            this.spinEdit_ColumnGap.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_ColumnGap.Properties.Mask.BeepOnError")));
            this.spinEdit_ColumnGap.Properties.Mask.EditMask = resources.GetString("spinEdit_ColumnGap.Properties.Mask.EditMask");
            this.spinEdit_ColumnGap.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_ColumnGap.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_ColumnGap.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_ColumnGap.Properties.Mask.MaskType")));
            this.spinEdit_ColumnGap.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_ColumnGap.Properties.Mask.PlaceHolder")));
            this.spinEdit_ColumnGap.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_ColumnGap.Properties.Mask.SaveLiteral")));
            this.spinEdit_ColumnGap.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_ColumnGap.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_ColumnGap.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_ColumnGap.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_ColumnGap.Properties.MaxValue = new decimal(new int[] {
            -469762048,
            -590869294,
            5421010,
            0});
            this.spinEdit_ColumnGap.Properties.MinValue = new decimal(new int[] {
            -469762048,
            -590869294,
            5421010,
            -2147483648});
            this.spinEdit_ColumnGap.Properties.NullValuePrompt = resources.GetString("spinEdit_ColumnGap.Properties.NullValuePrompt");
            this.spinEdit_ColumnGap.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_ColumnGap.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_ColumnGap.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_RowColumnGap_EditValueChanging);
            // 
            // spinEdit_Angle
            // 
            resources.ApplyResources(this.spinEdit_Angle, "spinEdit_Angle");
            this.spinEdit_Angle.Name = "spinEdit_Angle";
            this.spinEdit_Angle.Properties.AccessibleDescription = resources.GetString("spinEdit_Angle.Properties.AccessibleDescription");
            this.spinEdit_Angle.Properties.AccessibleName = resources.GetString("spinEdit_Angle.Properties.AccessibleName");
            this.spinEdit_Angle.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Angle.Properties.Appearance.GradientMode")));
            this.spinEdit_Angle.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Angle.Properties.Appearance.Image")));
            this.spinEdit_Angle.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Angle.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Angle.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Angle.Properties.AutoHeight")));
            this.spinEdit_Angle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Angle.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Angle.Properties.Mask.AutoComplete")));
            this.spinEdit_Angle.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Angle.Properties.Mask.BeepOnError")));
            this.spinEdit_Angle.Properties.Mask.EditMask = resources.GetString("spinEdit_Angle.Properties.Mask.EditMask");
            this.spinEdit_Angle.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Angle.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Angle.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Angle.Properties.Mask.MaskType")));
            this.spinEdit_Angle.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Angle.Properties.Mask.PlaceHolder")));
            this.spinEdit_Angle.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Angle.Properties.Mask.SaveLiteral")));
            this.spinEdit_Angle.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Angle.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Angle.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Angle.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Angle.Properties.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.spinEdit_Angle.Properties.MinValue = new decimal(new int[] {
            -469762048,
            -590869294,
            5421010,
            -2147483648});
            this.spinEdit_Angle.Properties.NullValuePrompt = resources.GetString("spinEdit_Angle.Properties.NullValuePrompt");
            this.spinEdit_Angle.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Angle.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // CopyArray
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.spinEdit_Angle);
            this.Controls.Add(this.spinEdit_ColumnGap);
            this.Controls.Add(this.spinEdit_RowGap);
            this.Controls.Add(this.spinEdit_Column);
            this.Controls.Add(this.spinEdit_Row);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopyArray";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CopyArray_Load);
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Row.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Column.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_RowGap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ColumnGap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Angle.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Row;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Column;
        private DevExpress.XtraEditors.SpinEdit spinEdit_RowGap;
        private DevExpress.XtraEditors.SpinEdit spinEdit_ColumnGap;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Angle;
    }
}
