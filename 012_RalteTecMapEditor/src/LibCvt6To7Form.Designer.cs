namespace RalteTec.MapEditor
{
	partial class LibCvt6To7Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LibCvt6To7Form));
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_Lib6XSymPath = new DevExpress.XtraEditors.ButtonEdit();
            this.simpleButton_Convert = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.buttonEdit_Lib6XFntPath = new DevExpress.XtraEditors.ButtonEdit();
            this.textEdit_Lib7XName = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Lib6XSymPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Lib6XFntPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lib7XName.Properties)).BeginInit();
            this.SuspendLayout();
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
            // buttonEdit_Lib6XSymPath
            // 
            resources.ApplyResources(this.buttonEdit_Lib6XSymPath, "buttonEdit_Lib6XSymPath");
            this.buttonEdit_Lib6XSymPath.Name = "buttonEdit_Lib6XSymPath";
            this.buttonEdit_Lib6XSymPath.Properties.AccessibleDescription = resources.GetString("buttonEdit_Lib6XSymPath.Properties.AccessibleDescription");
            this.buttonEdit_Lib6XSymPath.Properties.AccessibleName = resources.GetString("buttonEdit_Lib6XSymPath.Properties.AccessibleName");
            this.buttonEdit_Lib6XSymPath.Properties.AutoHeight = ((bool)(resources.GetObject("buttonEdit_Lib6XSymPath.Properties.AutoHeight")));
            this.buttonEdit_Lib6XSymPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Lib6XSymPath.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonEdit_Lib6XSymPath.Properties.Mask.AutoComplete")));
            this.buttonEdit_Lib6XSymPath.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonEdit_Lib6XSymPath.Properties.Mask.BeepOnError")));
            this.buttonEdit_Lib6XSymPath.Properties.Mask.EditMask = resources.GetString("buttonEdit_Lib6XSymPath.Properties.Mask.EditMask");
            this.buttonEdit_Lib6XSymPath.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonEdit_Lib6XSymPath.Properties.Mask.IgnoreMaskBlank")));
            this.buttonEdit_Lib6XSymPath.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonEdit_Lib6XSymPath.Properties.Mask.MaskType")));
            this.buttonEdit_Lib6XSymPath.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonEdit_Lib6XSymPath.Properties.Mask.PlaceHolder")));
            this.buttonEdit_Lib6XSymPath.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonEdit_Lib6XSymPath.Properties.Mask.SaveLiteral")));
            this.buttonEdit_Lib6XSymPath.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonEdit_Lib6XSymPath.Properties.Mask.ShowPlaceHolders")));
            this.buttonEdit_Lib6XSymPath.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonEdit_Lib6XSymPath.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonEdit_Lib6XSymPath.Properties.NullValuePrompt = resources.GetString("buttonEdit_Lib6XSymPath.Properties.NullValuePrompt");
            this.buttonEdit_Lib6XSymPath.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonEdit_Lib6XSymPath.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonEdit_Lib6XSymPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Lib6XSymPath_ButtonClick);
            // 
            // simpleButton_Convert
            // 
            resources.ApplyResources(this.simpleButton_Convert, "simpleButton_Convert");
            this.simpleButton_Convert.Name = "simpleButton_Convert";
            this.simpleButton_Convert.Click += new System.EventHandler(this.simpleButton_Convert_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.buttonEdit_Lib6XFntPath);
            this.groupControl1.Controls.Add(this.buttonEdit_Lib6XSymPath);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Name = "groupControl1";
            // 
            // buttonEdit_Lib6XFntPath
            // 
            resources.ApplyResources(this.buttonEdit_Lib6XFntPath, "buttonEdit_Lib6XFntPath");
            this.buttonEdit_Lib6XFntPath.Name = "buttonEdit_Lib6XFntPath";
            this.buttonEdit_Lib6XFntPath.Properties.AccessibleDescription = resources.GetString("buttonEdit_Lib6XFntPath.Properties.AccessibleDescription");
            this.buttonEdit_Lib6XFntPath.Properties.AccessibleName = resources.GetString("buttonEdit_Lib6XFntPath.Properties.AccessibleName");
            this.buttonEdit_Lib6XFntPath.Properties.AutoHeight = ((bool)(resources.GetObject("buttonEdit_Lib6XFntPath.Properties.AutoHeight")));
            this.buttonEdit_Lib6XFntPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Lib6XFntPath.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonEdit_Lib6XFntPath.Properties.Mask.AutoComplete")));
            this.buttonEdit_Lib6XFntPath.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonEdit_Lib6XFntPath.Properties.Mask.BeepOnError")));
            this.buttonEdit_Lib6XFntPath.Properties.Mask.EditMask = resources.GetString("buttonEdit_Lib6XFntPath.Properties.Mask.EditMask");
            this.buttonEdit_Lib6XFntPath.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonEdit_Lib6XFntPath.Properties.Mask.IgnoreMaskBlank")));
            this.buttonEdit_Lib6XFntPath.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonEdit_Lib6XFntPath.Properties.Mask.MaskType")));
            this.buttonEdit_Lib6XFntPath.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonEdit_Lib6XFntPath.Properties.Mask.PlaceHolder")));
            this.buttonEdit_Lib6XFntPath.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonEdit_Lib6XFntPath.Properties.Mask.SaveLiteral")));
            this.buttonEdit_Lib6XFntPath.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonEdit_Lib6XFntPath.Properties.Mask.ShowPlaceHolders")));
            this.buttonEdit_Lib6XFntPath.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonEdit_Lib6XFntPath.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonEdit_Lib6XFntPath.Properties.NullValuePrompt = resources.GetString("buttonEdit_Lib6XFntPath.Properties.NullValuePrompt");
            this.buttonEdit_Lib6XFntPath.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonEdit_Lib6XFntPath.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonEdit_Lib6XFntPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Lib6XFntPath_ButtonClick);
            // 
            // textEdit_Lib7XName
            // 
            resources.ApplyResources(this.textEdit_Lib7XName, "textEdit_Lib7XName");
            this.textEdit_Lib7XName.Name = "textEdit_Lib7XName";
            this.textEdit_Lib7XName.Properties.AccessibleDescription = resources.GetString("textEdit_Lib7XName.Properties.AccessibleDescription");
            this.textEdit_Lib7XName.Properties.AccessibleName = resources.GetString("textEdit_Lib7XName.Properties.AccessibleName");
            this.textEdit_Lib7XName.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_Lib7XName.Properties.AutoHeight")));
            this.textEdit_Lib7XName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_Lib7XName.Properties.Mask.AutoComplete")));
            this.textEdit_Lib7XName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_Lib7XName.Properties.Mask.BeepOnError")));
            this.textEdit_Lib7XName.Properties.Mask.EditMask = resources.GetString("textEdit_Lib7XName.Properties.Mask.EditMask");
            this.textEdit_Lib7XName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_Lib7XName.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_Lib7XName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Lib7XName.Properties.Mask.MaskType")));
            this.textEdit_Lib7XName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_Lib7XName.Properties.Mask.PlaceHolder")));
            this.textEdit_Lib7XName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_Lib7XName.Properties.Mask.SaveLiteral")));
            this.textEdit_Lib7XName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_Lib7XName.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_Lib7XName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_Lib7XName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_Lib7XName.Properties.NullValuePrompt = resources.GetString("textEdit_Lib7XName.Properties.NullValuePrompt");
            this.textEdit_Lib7XName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_Lib7XName.Properties.NullValuePromptShowForEmptyValue")));
            this.textEdit_Lib7XName.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_Lib7XName_EditValueChanging);
            // 
            // LibCvt6To7Form
            // 
            this.AcceptButton = this.simpleButton_Convert;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_Convert);
            this.Controls.Add(this.textEdit_Lib7XName);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LibCvt6To7Form";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Lib6XSymPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Lib6XFntPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lib7XName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.ButtonEdit buttonEdit_Lib6XSymPath;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Convert;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.TextEdit textEdit_Lib7XName;
		private DevExpress.XtraEditors.ButtonEdit buttonEdit_Lib6XFntPath;
	}
}
