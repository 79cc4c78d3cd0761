namespace RalteTec.TDEEditor
{
    partial class EditSymbol3DInfoForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditSymbol3DInfoForm));
            this.spinEdit_Scale = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Trans = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.colorSelectComboBox1 = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.symbolSelectButton1 = new RalteTec.Desktop.UI.Controls.SymbolSelectButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Scale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Trans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.PopupContainerEdit)this.colorSelectComboBox1).Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.ButtonEdit)this.symbolSelectButton1).Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // spinEdit_Scale
            // 
            resources.ApplyResources(this.spinEdit_Scale, "spinEdit_Scale");
            this.spinEdit_Scale.Name = "spinEdit_Scale";
            this.spinEdit_Scale.Properties.AccessibleDescription = resources.GetString("spinEdit_Scale.Properties.AccessibleDescription");
            this.spinEdit_Scale.Properties.AccessibleName = resources.GetString("spinEdit_Scale.Properties.AccessibleName");
            this.spinEdit_Scale.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Scale.Properties.Appearance.GradientMode")));
            this.spinEdit_Scale.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Scale.Properties.Appearance.Image")));
            this.spinEdit_Scale.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Scale.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Scale.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Scale.Properties.AutoHeight")));
            this.spinEdit_Scale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Scale.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Scale.Properties.Mask.AutoComplete")));
            this.spinEdit_Scale.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Scale.Properties.Mask.BeepOnError")));
            this.spinEdit_Scale.Properties.Mask.EditMask = resources.GetString("spinEdit_Scale.Properties.Mask.EditMask");
            this.spinEdit_Scale.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Scale.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Scale.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Scale.Properties.Mask.MaskType")));
            this.spinEdit_Scale.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Scale.Properties.Mask.PlaceHolder")));
            this.spinEdit_Scale.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Scale.Properties.Mask.SaveLiteral")));
            this.spinEdit_Scale.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Scale.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Scale.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Scale.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Scale.Properties.NullValuePrompt = resources.GetString("spinEdit_Scale.Properties.NullValuePrompt");
            this.spinEdit_Scale.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Scale.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_Scale.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_Scale_EditValueChanging);
            // 
            // spinEdit_Trans
            // 
            resources.ApplyResources(this.spinEdit_Trans, "spinEdit_Trans");
            this.spinEdit_Trans.Name = "spinEdit_Trans";
            this.spinEdit_Trans.Properties.AccessibleDescription = resources.GetString("spinEdit_Trans.Properties.AccessibleDescription");
            this.spinEdit_Trans.Properties.AccessibleName = resources.GetString("spinEdit_Trans.Properties.AccessibleName");
            this.spinEdit_Trans.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Trans.Properties.Appearance.GradientMode")));
            this.spinEdit_Trans.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Trans.Properties.Appearance.Image")));
            this.spinEdit_Trans.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Trans.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Trans.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Trans.Properties.AutoHeight")));
            this.spinEdit_Trans.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Trans.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Trans.Properties.Mask.AutoComplete")));
            this.spinEdit_Trans.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Trans.Properties.Mask.BeepOnError")));
            this.spinEdit_Trans.Properties.Mask.EditMask = resources.GetString("spinEdit_Trans.Properties.Mask.EditMask");
            this.spinEdit_Trans.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Trans.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Trans.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Trans.Properties.Mask.MaskType")));
            this.spinEdit_Trans.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Trans.Properties.Mask.PlaceHolder")));
            this.spinEdit_Trans.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Trans.Properties.Mask.SaveLiteral")));
            this.spinEdit_Trans.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Trans.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Trans.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Trans.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Trans.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinEdit_Trans.Properties.NullValuePrompt = resources.GetString("spinEdit_Trans.Properties.NullValuePrompt");
            this.spinEdit_Trans.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Trans.Properties.NullValuePromptShowForEmptyValue")));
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
            // colorSelectComboBox1
            // 
            resources.ApplyResources(this.colorSelectComboBox1, "colorSelectComboBox1");
            this.colorSelectComboBox1.Name = "colorSelectComboBox1";
            ((DevExpress.XtraEditors.PopupContainerEdit)this.colorSelectComboBox1).Properties.AccessibleDescription = resources.GetString("colorSelectComboBox1.Properties.AccessibleDescription");
            ((DevExpress.XtraEditors.PopupContainerEdit)this.colorSelectComboBox1).Properties.AccessibleName = resources.GetString("colorSelectComboBox1.Properties.AccessibleName");
            ((DevExpress.XtraEditors.PopupContainerEdit)this.colorSelectComboBox1).Properties.AutoHeight = ((bool)(resources.GetObject("colorSelectComboBox1.Properties.AutoHeight")));
            ((DevExpress.XtraEditors.PopupContainerEdit)this.colorSelectComboBox1).Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox1.Properties.Buttons"))))});
            ((DevExpress.XtraEditors.PopupContainerEdit)this.colorSelectComboBox1).Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorSelectComboBox1.Properties.Mask.AutoComplete")));
            ((DevExpress.XtraEditors.PopupContainerEdit)this.colorSelectComboBox1).Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorSelectComboBox1.Properties.Mask.BeepOnError")));
            ((DevExpress.XtraEditors.PopupContainerEdit)this.colorSelectComboBox1).Properties.Mask.EditMask = resources.GetString("colorSelectComboBox1.Properties.Mask.EditMask");
            ((DevExpress.XtraEditors.PopupContainerEdit)this.colorSelectComboBox1).Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorSelectComboBox1.Properties.Mask.IgnoreMaskBlank")));
            ((DevExpress.XtraEditors.PopupContainerEdit)this.colorSelectComboBox1).Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorSelectComboBox1.Properties.Mask.MaskType")));
            ((DevExpress.XtraEditors.PopupContainerEdit)this.colorSelectComboBox1).Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorSelectComboBox1.Properties.Mask.PlaceHolder")));
            ((DevExpress.XtraEditors.PopupContainerEdit)this.colorSelectComboBox1).Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorSelectComboBox1.Properties.Mask.SaveLiteral")));
            ((DevExpress.XtraEditors.PopupContainerEdit)this.colorSelectComboBox1).Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorSelectComboBox1.Properties.Mask.ShowPlaceHolders")));
            ((DevExpress.XtraEditors.PopupContainerEdit)this.colorSelectComboBox1).Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorSelectComboBox1.Properties.Mask.UseMaskAsDisplayFormat")));
            ((DevExpress.XtraEditors.PopupContainerEdit)this.colorSelectComboBox1).Properties.NullValuePrompt = resources.GetString("colorSelectComboBox1.Properties.NullValuePrompt");
            ((DevExpress.XtraEditors.PopupContainerEdit)this.colorSelectComboBox1).Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorSelectComboBox1.Properties.NullValuePromptShowForEmptyValue")));
            this.colorSelectComboBox1.SelectColorNumber = 0;
            // 
            // symbolSelectButton1
            // 
            resources.ApplyResources(this.symbolSelectButton1, "symbolSelectButton1");
            this.symbolSelectButton1.Name = "symbolSelectButton1";
            ((DevExpress.XtraEditors.ButtonEdit)this.symbolSelectButton1).Properties.AccessibleDescription = resources.GetString("symbolSelectButton1.Properties.AccessibleDescription");
            ((DevExpress.XtraEditors.ButtonEdit)this.symbolSelectButton1).Properties.AccessibleName = resources.GetString("symbolSelectButton1.Properties.AccessibleName");
            ((DevExpress.XtraEditors.ButtonEdit)this.symbolSelectButton1).Properties.AutoHeight = ((bool)(resources.GetObject("symbolSelectButton1.Properties.AutoHeight")));
            ((DevExpress.XtraEditors.ButtonEdit)this.symbolSelectButton1).Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ((DevExpress.XtraEditors.ButtonEdit)this.symbolSelectButton1).Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("symbolSelectButton1.Properties.Mask.AutoComplete")));
            ((DevExpress.XtraEditors.ButtonEdit)this.symbolSelectButton1).Properties.Mask.BeepOnError = ((bool)(resources.GetObject("symbolSelectButton1.Properties.Mask.BeepOnError")));
            ((DevExpress.XtraEditors.ButtonEdit)this.symbolSelectButton1).Properties.Mask.EditMask = resources.GetString("symbolSelectButton1.Properties.Mask.EditMask");
            ((DevExpress.XtraEditors.ButtonEdit)this.symbolSelectButton1).Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("symbolSelectButton1.Properties.Mask.IgnoreMaskBlank")));
            ((DevExpress.XtraEditors.ButtonEdit)this.symbolSelectButton1).Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("symbolSelectButton1.Properties.Mask.MaskType")));
            ((DevExpress.XtraEditors.ButtonEdit)this.symbolSelectButton1).Properties.Mask.PlaceHolder = ((char)(resources.GetObject("symbolSelectButton1.Properties.Mask.PlaceHolder")));
            ((DevExpress.XtraEditors.ButtonEdit)this.symbolSelectButton1).Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("symbolSelectButton1.Properties.Mask.SaveLiteral")));
            ((DevExpress.XtraEditors.ButtonEdit)this.symbolSelectButton1).Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("symbolSelectButton1.Properties.Mask.ShowPlaceHolders")));
            ((DevExpress.XtraEditors.ButtonEdit)this.symbolSelectButton1).Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("symbolSelectButton1.Properties.Mask.UseMaskAsDisplayFormat")));
            ((DevExpress.XtraEditors.ButtonEdit)this.symbolSelectButton1).Properties.NullValuePrompt = resources.GetString("symbolSelectButton1.Properties.NullValuePrompt");
            ((DevExpress.XtraEditors.ButtonEdit)this.symbolSelectButton1).Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("symbolSelectButton1.Properties.NullValuePromptShowForEmptyValue")));
            this.symbolSelectButton1.SelectSymbolNumber = -1;
            this.symbolSelectButton1.SelectSymbolSubNumber = -1;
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
            // EditSymbol3DInfoForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.symbolSelectButton1);
            this.Controls.Add(this.colorSelectComboBox1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.spinEdit_Trans);
            this.Controls.Add(this.spinEdit_Scale);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditSymbol3DInfoForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Scale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Trans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.PopupContainerEdit)this.colorSelectComboBox1).Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.ButtonEdit)this.symbolSelectButton1).Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private RalteTec.Desktop.UI.Controls.SymbolSelectButton symbolSelectButton1;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox1;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Scale;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Trans;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
    }
}
