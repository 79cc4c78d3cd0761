namespace RalteTec.MapEditor
{
	partial class MapFrameCustomForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapFrameCustomForm));
			this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
			this.completionWizardPage1 = new DevExpress.XtraWizard.WizardPage();
			this.welcomeWizardPage1 = new DevExpress.XtraWizard.WizardPage();
			this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
			this.simpleButton_ModifySRef = new DevExpress.XtraEditors.SimpleButton();
			this.textEdit_ProjType = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_EllipType = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.groupBox3 = new DevExpress.XtraEditors.GroupControl();
			this.checkEdit_SaveToMap = new DevExpress.XtraEditors.CheckEdit();
			this.buttonEdit_URL = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_ClsName = new DevExpress.XtraEditors.TextEdit();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_YMax = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_YMin = new DevExpress.XtraEditors.TextEdit();
			this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEdit_Scale = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEdit_Unit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit_RangeType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_XMax = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_XMin = new DevExpress.XtraEditors.TextEdit();
			this.labelControlLat = new DevExpress.XtraEditors.LabelControl();
			this.labelControlLon = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
			this.wizardControl1.SuspendLayout();
			this.welcomeWizardPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_ProjType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_EllipType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_SaveToMap.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_URL.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_ClsName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_YMax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_YMin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Scale.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Unit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_RangeType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_XMax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_XMin.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// wizardControl1
			// 
			this.wizardControl1.Appearance.PageTitle.Font = ((System.Drawing.Font)(resources.GetObject("wizardControl1.Appearance.PageTitle.Font")));
			this.wizardControl1.Appearance.PageTitle.Options.UseFont = true;
			resources.ApplyResources(this.wizardControl1, "wizardControl1");
			this.wizardControl1.Controls.Add(this.completionWizardPage1);
			this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
			this.wizardControl1.Name = "wizardControl1";
			this.wizardControl1.NavigationMode = DevExpress.XtraWizard.NavigationMode.Stacked;
			this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
			this.welcomeWizardPage1,
			this.completionWizardPage1});
			this.wizardControl1.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl1_SelectedPageChanged);
			this.wizardControl1.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
			this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
			// 
			// completionWizardPage1
			// 
			resources.ApplyResources(this.completionWizardPage1, "completionWizardPage1");
			this.completionWizardPage1.Name = "completionWizardPage1";
			// 
			// welcomeWizardPage1
			// 
			this.welcomeWizardPage1.Controls.Add(this.groupBox2);
			this.welcomeWizardPage1.Controls.Add(this.groupBox3);
			this.welcomeWizardPage1.Controls.Add(this.groupBox1);
			resources.ApplyResources(this.welcomeWizardPage1, "welcomeWizardPage1");
			this.welcomeWizardPage1.Name = "welcomeWizardPage1";
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.simpleButton_ModifySRef);
			this.groupBox2.Controls.Add(this.textEdit_ProjType);
			this.groupBox2.Controls.Add(this.textEdit_EllipType);
			this.groupBox2.Controls.Add(this.labelControl2);
			this.groupBox2.Controls.Add(this.labelControl1);
			this.groupBox2.Name = "groupBox2";
			// 
			// simpleButton_ModifySRef
			// 
			resources.ApplyResources(this.simpleButton_ModifySRef, "simpleButton_ModifySRef");
			this.simpleButton_ModifySRef.Name = "simpleButton_ModifySRef";
			this.simpleButton_ModifySRef.Click += new System.EventHandler(this.simpleButton_ModifySRef_Click);
			// 
			// textEdit_ProjType
			// 
			resources.ApplyResources(this.textEdit_ProjType, "textEdit_ProjType");
			this.textEdit_ProjType.Name = "textEdit_ProjType";
			// 
			// textEdit_EllipType
			// 
			resources.ApplyResources(this.textEdit_EllipType, "textEdit_EllipType");
			this.textEdit_EllipType.Name = "textEdit_EllipType";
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
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.checkEdit_SaveToMap);
			this.groupBox3.Controls.Add(this.buttonEdit_URL);
			this.groupBox3.Controls.Add(this.labelControl9);
			this.groupBox3.Controls.Add(this.textEdit_ClsName);
			this.groupBox3.Controls.Add(this.labelControl8);
			this.groupBox3.Name = "groupBox3";
			// 
			// checkEdit_SaveToMap
			// 
			resources.ApplyResources(this.checkEdit_SaveToMap, "checkEdit_SaveToMap");
			this.checkEdit_SaveToMap.Name = "checkEdit_SaveToMap";
			this.checkEdit_SaveToMap.Properties.AutoWidth = true;
			this.checkEdit_SaveToMap.Properties.Caption = resources.GetString("checkEdit_SaveToMap.Properties.Caption");
			// 
			// buttonEdit_URL
			// 
			resources.ApplyResources(this.buttonEdit_URL, "buttonEdit_URL");
			this.buttonEdit_URL.Name = "buttonEdit_URL";
			this.buttonEdit_URL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEdit_URL.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.buttonEdit_URL.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_URL_ButtonClick);
			// 
			// labelControl9
			// 
			resources.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Name = "labelControl9";
			// 
			// textEdit_ClsName
			// 
			resources.ApplyResources(this.textEdit_ClsName, "textEdit_ClsName");
			this.textEdit_ClsName.Name = "textEdit_ClsName";
			// 
			// labelControl8
			// 
			resources.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Name = "labelControl8";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.labelControl15);
			this.groupBox1.Controls.Add(this.textEdit_YMax);
			this.groupBox1.Controls.Add(this.textEdit_YMin);
			this.groupBox1.Controls.Add(this.labelControl13);
			this.groupBox1.Controls.Add(this.labelControl14);
			this.groupBox1.Controls.Add(this.comboBoxEdit_Scale);
			this.groupBox1.Controls.Add(this.labelControl12);
			this.groupBox1.Controls.Add(this.labelControl11);
			this.groupBox1.Controls.Add(this.comboBoxEdit_Unit);
			this.groupBox1.Controls.Add(this.comboBoxEdit_RangeType);
			this.groupBox1.Controls.Add(this.labelControl10);
			this.groupBox1.Controls.Add(this.textEdit_XMax);
			this.groupBox1.Controls.Add(this.textEdit_XMin);
			this.groupBox1.Controls.Add(this.labelControlLat);
			this.groupBox1.Controls.Add(this.labelControlLon);
			this.groupBox1.Name = "groupBox1";
			// 
			// labelControl15
			// 
			resources.ApplyResources(this.labelControl15, "labelControl15");
			this.labelControl15.Name = "labelControl15";
			// 
			// textEdit_YMax
			// 
			resources.ApplyResources(this.textEdit_YMax, "textEdit_YMax");
			this.textEdit_YMax.Name = "textEdit_YMax";
			this.textEdit_YMax.Properties.Mask.EditMask = resources.GetString("textEdit_YMax.Properties.Mask.EditMask");
			this.textEdit_YMax.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_YMax.Properties.Mask.MaskType")));
			// 
			// textEdit_YMin
			// 
			resources.ApplyResources(this.textEdit_YMin, "textEdit_YMin");
			this.textEdit_YMin.Name = "textEdit_YMin";
			this.textEdit_YMin.Properties.Mask.EditMask = resources.GetString("textEdit_YMin.Properties.Mask.EditMask");
			this.textEdit_YMin.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_YMin.Properties.Mask.MaskType")));
			this.textEdit_YMin.EditValueChanged += new System.EventHandler(this.textEdit_YMin_EditValueChanged);
			// 
			// labelControl13
			// 
			resources.ApplyResources(this.labelControl13, "labelControl13");
			this.labelControl13.Name = "labelControl13";
			// 
			// labelControl14
			// 
			resources.ApplyResources(this.labelControl14, "labelControl14");
			this.labelControl14.Name = "labelControl14";
			// 
			// comboBoxEdit_Scale
			// 
			resources.ApplyResources(this.comboBoxEdit_Scale, "comboBoxEdit_Scale");
			this.comboBoxEdit_Scale.Name = "comboBoxEdit_Scale";
			this.comboBoxEdit_Scale.Properties.AutoComplete = false;
			this.comboBoxEdit_Scale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Scale.Properties.Buttons"))))});
			this.comboBoxEdit_Scale.Properties.Items.AddRange(new object[] {
			resources.GetString("comboBoxEdit_Scale.Properties.Items"),
			resources.GetString("comboBoxEdit_Scale.Properties.Items1"),
			resources.GetString("comboBoxEdit_Scale.Properties.Items2"),
			resources.GetString("comboBoxEdit_Scale.Properties.Items3"),
			resources.GetString("comboBoxEdit_Scale.Properties.Items4"),
			resources.GetString("comboBoxEdit_Scale.Properties.Items5"),
			resources.GetString("comboBoxEdit_Scale.Properties.Items6"),
			resources.GetString("comboBoxEdit_Scale.Properties.Items7"),
			resources.GetString("comboBoxEdit_Scale.Properties.Items8"),
			resources.GetString("comboBoxEdit_Scale.Properties.Items9"),
			resources.GetString("comboBoxEdit_Scale.Properties.Items10")});
			this.comboBoxEdit_Scale.Properties.MaxLength = 10;
			this.comboBoxEdit_Scale.EditValueChanged += new System.EventHandler(this.comboBoxEdit_Scale_EditValueChanged);
			this.comboBoxEdit_Scale.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.comboBoxEdit_Scale_EditValueChanging);
			// 
			// labelControl12
			// 
			resources.ApplyResources(this.labelControl12, "labelControl12");
			this.labelControl12.Name = "labelControl12";
			// 
			// labelControl11
			// 
			resources.ApplyResources(this.labelControl11, "labelControl11");
			this.labelControl11.Name = "labelControl11";
			// 
			// comboBoxEdit_Unit
			// 
			resources.ApplyResources(this.comboBoxEdit_Unit, "comboBoxEdit_Unit");
			this.comboBoxEdit_Unit.Name = "comboBoxEdit_Unit";
			this.comboBoxEdit_Unit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Unit.Properties.Buttons"))))});
			this.comboBoxEdit_Unit.Properties.Items.AddRange(new object[] {
			resources.GetString("comboBoxEdit_Unit.Properties.Items"),
			resources.GetString("comboBoxEdit_Unit.Properties.Items1"),
			resources.GetString("comboBoxEdit_Unit.Properties.Items2"),
			resources.GetString("comboBoxEdit_Unit.Properties.Items3")});
			this.comboBoxEdit_Unit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_Unit.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Unit_SelectedIndexChanged);
			// 
			// comboBoxEdit_RangeType
			// 
			resources.ApplyResources(this.comboBoxEdit_RangeType, "comboBoxEdit_RangeType");
			this.comboBoxEdit_RangeType.Name = "comboBoxEdit_RangeType";
			this.comboBoxEdit_RangeType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_RangeType.Properties.Buttons"))))});
			this.comboBoxEdit_RangeType.Properties.Items.AddRange(new object[] {
			resources.GetString("comboBoxEdit_RangeType.Properties.Items"),
			resources.GetString("comboBoxEdit_RangeType.Properties.Items1"),
			resources.GetString("comboBoxEdit_RangeType.Properties.Items2"),
			resources.GetString("comboBoxEdit_RangeType.Properties.Items3")});
			this.comboBoxEdit_RangeType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_RangeType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_RangeType_SelectedIndexChanged);
			// 
			// labelControl10
			// 
			resources.ApplyResources(this.labelControl10, "labelControl10");
			this.labelControl10.Name = "labelControl10";
			// 
			// textEdit_XMax
			// 
			resources.ApplyResources(this.textEdit_XMax, "textEdit_XMax");
			this.textEdit_XMax.Name = "textEdit_XMax";
			this.textEdit_XMax.Properties.Mask.EditMask = resources.GetString("textEdit_XMax.Properties.Mask.EditMask");
			this.textEdit_XMax.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_XMax.Properties.Mask.MaskType")));
			// 
			// textEdit_XMin
			// 
			resources.ApplyResources(this.textEdit_XMin, "textEdit_XMin");
			this.textEdit_XMin.Name = "textEdit_XMin";
			this.textEdit_XMin.Properties.Mask.EditMask = resources.GetString("textEdit_XMin.Properties.Mask.EditMask");
			this.textEdit_XMin.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_XMin.Properties.Mask.MaskType")));
			this.textEdit_XMin.EditValueChanged += new System.EventHandler(this.textEdit_XMin_EditValueChanged);
			// 
			// labelControlLat
			// 
			resources.ApplyResources(this.labelControlLat, "labelControlLat");
			this.labelControlLat.Name = "labelControlLat";
			// 
			// labelControlLon
			// 
			resources.ApplyResources(this.labelControlLon, "labelControlLon");
			this.labelControlLon.Name = "labelControlLon";
			// 
			// MapFrameCustomForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.wizardControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MapFrameCustomForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.MapFrameStandardForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
			this.wizardControl1.ResumeLayout(false);
			this.welcomeWizardPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_ProjType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_EllipType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_SaveToMap.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_URL.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_ClsName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_YMax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_YMin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Scale.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Unit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_RangeType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_XMax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_XMin.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraWizard.WizardControl wizardControl1;
		private DevExpress.XtraWizard.WizardPage welcomeWizardPage1;
		private DevExpress.XtraWizard.WizardPage completionWizardPage1;
		private DevExpress.XtraEditors.GroupControl groupBox3;
		private DevExpress.XtraEditors.CheckEdit checkEdit_SaveToMap;
		private DevExpress.XtraEditors.ButtonEdit buttonEdit_URL;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.TextEdit textEdit_ClsName;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.GroupControl groupBox2;
		private DevExpress.XtraEditors.GroupControl groupBox1;
		private DevExpress.XtraEditors.TextEdit textEdit_XMax;
		private DevExpress.XtraEditors.TextEdit textEdit_XMin;
		private DevExpress.XtraEditors.LabelControl labelControlLat;
		private DevExpress.XtraEditors.LabelControl labelControlLon;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit textEdit_YMax;
		private DevExpress.XtraEditors.TextEdit textEdit_YMin;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Scale;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Unit;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_RangeType;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.SimpleButton simpleButton_ModifySRef;
		private DevExpress.XtraEditors.TextEdit textEdit_ProjType;
		private DevExpress.XtraEditors.TextEdit textEdit_EllipType;
	}
}
