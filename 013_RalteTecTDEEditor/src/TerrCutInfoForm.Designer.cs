namespace RalteTec.TDEEditor
{
    partial class TerrCutInfoForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerrCutInfoForm));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.colorSelectComboBox_CutLinClr = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_LinWidth = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.colorSelectComboBox_GraphLinClr = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.colorSelectComboBox_GraphClr = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.comboBoxEdit_SampleState = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_ShowCutSur = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_SamplePntNum = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_CutLinClr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_LinWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_GraphLinClr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_GraphClr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SampleState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowCutSur.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SamplePntNum.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.colorSelectComboBox_CutLinClr);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.textEdit_LinWidth);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Name = "groupControl1";
            // 
            // colorSelectComboBox_CutLinClr
            // 
            resources.ApplyResources(this.colorSelectComboBox_CutLinClr, "colorSelectComboBox_CutLinClr");
            this.colorSelectComboBox_CutLinClr.Name = "colorSelectComboBox_CutLinClr";
            this.colorSelectComboBox_CutLinClr.Properties.AccessibleDescription = resources.GetString("colorSelectComboBox_CutLinClr.Properties.AccessibleDescription");
            this.colorSelectComboBox_CutLinClr.Properties.AccessibleName = resources.GetString("colorSelectComboBox_CutLinClr.Properties.AccessibleName");
            this.colorSelectComboBox_CutLinClr.Properties.AutoHeight = ((bool)(resources.GetObject("colorSelectComboBox_CutLinClr.Properties.AutoHeight")));
            this.colorSelectComboBox_CutLinClr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_CutLinClr.Properties.Buttons"))))});
            this.colorSelectComboBox_CutLinClr.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorSelectComboBox_CutLinClr.Properties.Mask.AutoComplete")));
            this.colorSelectComboBox_CutLinClr.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorSelectComboBox_CutLinClr.Properties.Mask.BeepOnError")));
            this.colorSelectComboBox_CutLinClr.Properties.Mask.EditMask = resources.GetString("colorSelectComboBox_CutLinClr.Properties.Mask.EditMask");
            this.colorSelectComboBox_CutLinClr.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorSelectComboBox_CutLinClr.Properties.Mask.IgnoreMaskBlank")));
            this.colorSelectComboBox_CutLinClr.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorSelectComboBox_CutLinClr.Properties.Mask.MaskType")));
            this.colorSelectComboBox_CutLinClr.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorSelectComboBox_CutLinClr.Properties.Mask.PlaceHolder")));
            this.colorSelectComboBox_CutLinClr.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorSelectComboBox_CutLinClr.Properties.Mask.SaveLiteral")));
            this.colorSelectComboBox_CutLinClr.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorSelectComboBox_CutLinClr.Properties.Mask.ShowPlaceHolders")));
            this.colorSelectComboBox_CutLinClr.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorSelectComboBox_CutLinClr.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorSelectComboBox_CutLinClr.Properties.NullValuePrompt = resources.GetString("colorSelectComboBox_CutLinClr.Properties.NullValuePrompt");
            this.colorSelectComboBox_CutLinClr.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorSelectComboBox_CutLinClr.Properties.NullValuePromptShowForEmptyValue")));
            this.colorSelectComboBox_CutLinClr.SelectColorNumber = 0;
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // textEdit_LinWidth
            // 
            resources.ApplyResources(this.textEdit_LinWidth, "textEdit_LinWidth");
            this.textEdit_LinWidth.Name = "textEdit_LinWidth";
            this.textEdit_LinWidth.Properties.AccessibleDescription = resources.GetString("textEdit_LinWidth.Properties.AccessibleDescription");
            this.textEdit_LinWidth.Properties.AccessibleName = resources.GetString("textEdit_LinWidth.Properties.AccessibleName");
            this.textEdit_LinWidth.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_LinWidth.Properties.AutoHeight")));
            this.textEdit_LinWidth.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_LinWidth.Properties.Mask.AutoComplete")));
            this.textEdit_LinWidth.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_LinWidth.Properties.Mask.BeepOnError")));
            this.textEdit_LinWidth.Properties.Mask.EditMask = resources.GetString("textEdit_LinWidth.Properties.Mask.EditMask");
            this.textEdit_LinWidth.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_LinWidth.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_LinWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_LinWidth.Properties.Mask.MaskType")));
            this.textEdit_LinWidth.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_LinWidth.Properties.Mask.PlaceHolder")));
            this.textEdit_LinWidth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_LinWidth.Properties.Mask.SaveLiteral")));
            this.textEdit_LinWidth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_LinWidth.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_LinWidth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_LinWidth.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_LinWidth.Properties.NullValuePrompt = resources.GetString("textEdit_LinWidth.Properties.NullValuePrompt");
            this.textEdit_LinWidth.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_LinWidth.Properties.NullValuePromptShowForEmptyValue")));
            this.textEdit_LinWidth.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_LinWidth_EditValueChanging);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Controls.Add(this.colorSelectComboBox_GraphLinClr);
            this.groupControl2.Controls.Add(this.colorSelectComboBox_GraphClr);
            this.groupControl2.Controls.Add(this.comboBoxEdit_SampleState);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.checkEdit_ShowCutSur);
            this.groupControl2.Controls.Add(this.spinEdit_SamplePntNum);
            this.groupControl2.Name = "groupControl2";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // colorSelectComboBox_GraphLinClr
            // 
            resources.ApplyResources(this.colorSelectComboBox_GraphLinClr, "colorSelectComboBox_GraphLinClr");
            this.colorSelectComboBox_GraphLinClr.Name = "colorSelectComboBox_GraphLinClr";
            this.colorSelectComboBox_GraphLinClr.Properties.AccessibleDescription = resources.GetString("colorSelectComboBox_GraphLinClr.Properties.AccessibleDescription");
            this.colorSelectComboBox_GraphLinClr.Properties.AccessibleName = resources.GetString("colorSelectComboBox_GraphLinClr.Properties.AccessibleName");
            this.colorSelectComboBox_GraphLinClr.Properties.AutoHeight = ((bool)(resources.GetObject("colorSelectComboBox_GraphLinClr.Properties.AutoHeight")));
            this.colorSelectComboBox_GraphLinClr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_GraphLinClr.Properties.Buttons"))))});
            this.colorSelectComboBox_GraphLinClr.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorSelectComboBox_GraphLinClr.Properties.Mask.AutoComplete")));
            this.colorSelectComboBox_GraphLinClr.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorSelectComboBox_GraphLinClr.Properties.Mask.BeepOnError")));
            this.colorSelectComboBox_GraphLinClr.Properties.Mask.EditMask = resources.GetString("colorSelectComboBox_GraphLinClr.Properties.Mask.EditMask");
            this.colorSelectComboBox_GraphLinClr.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorSelectComboBox_GraphLinClr.Properties.Mask.IgnoreMaskBlank")));
            this.colorSelectComboBox_GraphLinClr.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorSelectComboBox_GraphLinClr.Properties.Mask.MaskType")));
            this.colorSelectComboBox_GraphLinClr.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorSelectComboBox_GraphLinClr.Properties.Mask.PlaceHolder")));
            this.colorSelectComboBox_GraphLinClr.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorSelectComboBox_GraphLinClr.Properties.Mask.SaveLiteral")));
            this.colorSelectComboBox_GraphLinClr.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorSelectComboBox_GraphLinClr.Properties.Mask.ShowPlaceHolders")));
            this.colorSelectComboBox_GraphLinClr.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorSelectComboBox_GraphLinClr.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorSelectComboBox_GraphLinClr.Properties.NullValuePrompt = resources.GetString("colorSelectComboBox_GraphLinClr.Properties.NullValuePrompt");
            this.colorSelectComboBox_GraphLinClr.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorSelectComboBox_GraphLinClr.Properties.NullValuePromptShowForEmptyValue")));
            this.colorSelectComboBox_GraphLinClr.SelectColorNumber = 0;
            // 
            // colorSelectComboBox_GraphClr
            // 
            resources.ApplyResources(this.colorSelectComboBox_GraphClr, "colorSelectComboBox_GraphClr");
            this.colorSelectComboBox_GraphClr.Name = "colorSelectComboBox_GraphClr";
            this.colorSelectComboBox_GraphClr.Properties.AccessibleDescription = resources.GetString("colorSelectComboBox_GraphClr.Properties.AccessibleDescription");
            this.colorSelectComboBox_GraphClr.Properties.AccessibleName = resources.GetString("colorSelectComboBox_GraphClr.Properties.AccessibleName");
            this.colorSelectComboBox_GraphClr.Properties.AutoHeight = ((bool)(resources.GetObject("colorSelectComboBox_GraphClr.Properties.AutoHeight")));
            this.colorSelectComboBox_GraphClr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_GraphClr.Properties.Buttons"))))});
            this.colorSelectComboBox_GraphClr.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorSelectComboBox_GraphClr.Properties.Mask.AutoComplete")));
            this.colorSelectComboBox_GraphClr.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorSelectComboBox_GraphClr.Properties.Mask.BeepOnError")));
            this.colorSelectComboBox_GraphClr.Properties.Mask.EditMask = resources.GetString("colorSelectComboBox_GraphClr.Properties.Mask.EditMask");
            this.colorSelectComboBox_GraphClr.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorSelectComboBox_GraphClr.Properties.Mask.IgnoreMaskBlank")));
            this.colorSelectComboBox_GraphClr.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorSelectComboBox_GraphClr.Properties.Mask.MaskType")));
            this.colorSelectComboBox_GraphClr.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorSelectComboBox_GraphClr.Properties.Mask.PlaceHolder")));
            this.colorSelectComboBox_GraphClr.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorSelectComboBox_GraphClr.Properties.Mask.SaveLiteral")));
            this.colorSelectComboBox_GraphClr.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorSelectComboBox_GraphClr.Properties.Mask.ShowPlaceHolders")));
            this.colorSelectComboBox_GraphClr.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorSelectComboBox_GraphClr.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorSelectComboBox_GraphClr.Properties.NullValuePrompt = resources.GetString("colorSelectComboBox_GraphClr.Properties.NullValuePrompt");
            this.colorSelectComboBox_GraphClr.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorSelectComboBox_GraphClr.Properties.NullValuePromptShowForEmptyValue")));
            this.colorSelectComboBox_GraphClr.SelectColorNumber = 0;
            // 
            // comboBoxEdit_SampleState
            // 
            resources.ApplyResources(this.comboBoxEdit_SampleState, "comboBoxEdit_SampleState");
            this.comboBoxEdit_SampleState.Name = "comboBoxEdit_SampleState";
            this.comboBoxEdit_SampleState.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_SampleState.Properties.AccessibleDescription");
            this.comboBoxEdit_SampleState.Properties.AccessibleName = resources.GetString("comboBoxEdit_SampleState.Properties.AccessibleName");
            this.comboBoxEdit_SampleState.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_SampleState.Properties.AutoHeight")));
            this.comboBoxEdit_SampleState.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_SampleState.Properties.Buttons"))))});
            this.comboBoxEdit_SampleState.Properties.Items.AddRange(new object[] {
                        resources.GetString("comboBoxEdit_SampleState.Properties.Items"),
                        resources.GetString("comboBoxEdit_SampleState.Properties.Items1")});
            this.comboBoxEdit_SampleState.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_SampleState.Properties.NullValuePrompt");
            this.comboBoxEdit_SampleState.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_SampleState.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_SampleState.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // checkEdit_ShowCutSur
            // 
            resources.ApplyResources(this.checkEdit_ShowCutSur, "checkEdit_ShowCutSur");
            this.checkEdit_ShowCutSur.Name = "checkEdit_ShowCutSur";
            this.checkEdit_ShowCutSur.Properties.AccessibleDescription = resources.GetString("checkEdit_ShowCutSur.Properties.AccessibleDescription");
            this.checkEdit_ShowCutSur.Properties.AccessibleName = resources.GetString("checkEdit_ShowCutSur.Properties.AccessibleName");
            this.checkEdit_ShowCutSur.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_ShowCutSur.Properties.AutoHeight")));
            this.checkEdit_ShowCutSur.Properties.AutoWidth = true;
            this.checkEdit_ShowCutSur.Properties.Caption = resources.GetString("checkEdit_ShowCutSur.Properties.Caption");
            this.checkEdit_ShowCutSur.Properties.DisplayValueChecked = resources.GetString("checkEdit_ShowCutSur.Properties.DisplayValueChecked");
            this.checkEdit_ShowCutSur.Properties.DisplayValueGrayed = resources.GetString("checkEdit_ShowCutSur.Properties.DisplayValueGrayed");
            this.checkEdit_ShowCutSur.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_ShowCutSur.Properties.DisplayValueUnchecked");
            // 
            // spinEdit_SamplePntNum
            // 
            resources.ApplyResources(this.spinEdit_SamplePntNum, "spinEdit_SamplePntNum");
            this.spinEdit_SamplePntNum.Name = "spinEdit_SamplePntNum";
            this.spinEdit_SamplePntNum.Properties.AccessibleDescription = resources.GetString("spinEdit_SamplePntNum.Properties.AccessibleDescription");
            this.spinEdit_SamplePntNum.Properties.AccessibleName = resources.GetString("spinEdit_SamplePntNum.Properties.AccessibleName");
            this.spinEdit_SamplePntNum.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_SamplePntNum.Properties.Appearance.GradientMode")));
            this.spinEdit_SamplePntNum.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_SamplePntNum.Properties.Appearance.Image")));
            this.spinEdit_SamplePntNum.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_SamplePntNum.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_SamplePntNum.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_SamplePntNum.Properties.AutoHeight")));
            this.spinEdit_SamplePntNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_SamplePntNum.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_SamplePntNum.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_SamplePntNum.Properties.Mask.AutoComplete")));
            this.spinEdit_SamplePntNum.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_SamplePntNum.Properties.Mask.BeepOnError")));
            this.spinEdit_SamplePntNum.Properties.Mask.EditMask = resources.GetString("spinEdit_SamplePntNum.Properties.Mask.EditMask");
            this.spinEdit_SamplePntNum.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_SamplePntNum.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_SamplePntNum.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_SamplePntNum.Properties.Mask.MaskType")));
            this.spinEdit_SamplePntNum.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_SamplePntNum.Properties.Mask.PlaceHolder")));
            this.spinEdit_SamplePntNum.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_SamplePntNum.Properties.Mask.SaveLiteral")));
            this.spinEdit_SamplePntNum.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_SamplePntNum.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_SamplePntNum.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_SamplePntNum.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_SamplePntNum.Properties.MaxValue = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.spinEdit_SamplePntNum.Properties.MinValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spinEdit_SamplePntNum.Properties.NullValuePrompt = resources.GetString("spinEdit_SamplePntNum.Properties.NullValuePrompt");
            this.spinEdit_SamplePntNum.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_SamplePntNum.Properties.NullValuePromptShowForEmptyValue")));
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
            // TerrCutInfoForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TerrCutInfoForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_CutLinClr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_LinWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_GraphLinClr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_GraphClr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SampleState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowCutSur.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SamplePntNum.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SampleState;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShowCutSur;
        private Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_CutLinClr;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit_LinWidth;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_GraphLinClr;
        private Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_GraphClr;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SpinEdit spinEdit_SamplePntNum;
    }
}
