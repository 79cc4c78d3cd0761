/*
 * A two-page wizard dialog that builds a standard map frame into newly created frame classes. The
 * first page takes either a sheet number or a longitude, latitude and scale, plus a target
 * database folder, a class name and a spatial reference. Leaving that page runs TakePage0, which
 * checks the input and sets the shared fields scale, range and sRefData. Showing the second page
 * passes those fields to a MapFrameParamControl, and Finish creates a FrameXcls, draws the frame
 * decoration into it and stores the spatial reference. isUserSrs keeps a reference the user picked
 * in the dialog from being replaced by the standard one.
 */
using System;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using RalteTec.Desktop.UI.Controls;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
	public class MapFrameStandardForm : XtraForm
	{
		private System.ComponentModel.IContainer components;

		public MapFrameStandardForm(Map curMap)
		{
			//Windows 窗体设计器支持所必需的
			InitializeComponent();

			wizardControl1.NextText=Resources.String_NextText;
			wizardControl1.PreviousText=Resources.String_BackText;
		    
			// Each slot matches the scale combo's item at the same index, and TakePage0 maps
			// ScaleType values back into this array, so the order must not change.
			basicScales[0]=5000;
			basicScales[1]=10000;
			basicScales[2]=25000;
			basicScales[3]=50000;
			basicScales[4]=100000;
			basicScales[5]=250000;
			basicScales[6]=500000;
			basicScales[7]=1000000;
		    
			// May be null; the Load handler then unchecks and disables the save-to-map option.
			currentMap=curMap;
		    
			//设置默认指标
			InitMathInfo();

			// Added in code rather than by the designer; it is filled from scale, range and
			// sRefData only when the second page is shown.
			paramControl = new MapFrameParamControl();
			paramControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.completionWizardPage1.Controls.Add(paramControl);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapFrameStandardForm));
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
			this.textEdit_Lat = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Lon = new DevExpress.XtraEditors.TextEdit();
			this.labelControlUnit2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControlUnit1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControlLat = new DevExpress.XtraEditors.LabelControl();
			this.labelControlLon = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEdit_Scale = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEdit_Tfh = new DevExpress.XtraEditors.TextEdit();
			this.radioGroup_BaseInfo = new DevExpress.XtraEditors.RadioGroup();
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
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Lat.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Lon.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Scale.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Tfh.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioGroup_BaseInfo.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// wizardControl1
			// 
			this.wizardControl1.Appearance.PageTitle.Font = ((System.Drawing.Font)(resources.GetObject("wizardControl1.Appearance.PageTitle.Font")));
			this.wizardControl1.Appearance.PageTitle.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("wizardControl1.Appearance.PageTitle.GradientMode")));
			this.wizardControl1.Appearance.PageTitle.Image = ((System.Drawing.Image)(resources.GetObject("wizardControl1.Appearance.PageTitle.Image")));
			this.wizardControl1.Appearance.PageTitle.Options.UseFont = true;
			resources.ApplyResources(this.wizardControl1, "wizardControl1");
			this.wizardControl1.Controls.Add(this.completionWizardPage1);
			this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
			this.wizardControl1.Name = "wizardControl1";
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
			resources.ApplyResources(this.welcomeWizardPage1, "welcomeWizardPage1");
			this.welcomeWizardPage1.Controls.Add(this.groupBox2);
			this.welcomeWizardPage1.Controls.Add(this.groupBox3);
			this.welcomeWizardPage1.Controls.Add(this.groupBox1);
			this.welcomeWizardPage1.Name = "welcomeWizardPage1";
			// 
			// groupBox2
			// 
			this.groupBox2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupBox2.Appearance.BackColor")));
			this.groupBox2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupBox2.Appearance.GradientMode")));
			this.groupBox2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("groupBox2.Appearance.Image")));
			this.groupBox2.Appearance.Options.UseBackColor = true;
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
			this.textEdit_ProjType.Properties.AccessibleDescription = ((string)(resources.GetObject("textEdit_ProjType.Properties.AccessibleDescription")));
			this.textEdit_ProjType.Properties.AccessibleName = ((string)(resources.GetObject("textEdit_ProjType.Properties.AccessibleName")));
			this.textEdit_ProjType.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_ProjType.Properties.AutoHeight")));
			this.textEdit_ProjType.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_ProjType.Properties.Mask.AutoComplete")));
			this.textEdit_ProjType.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_ProjType.Properties.Mask.BeepOnError")));
			this.textEdit_ProjType.Properties.Mask.EditMask = ((string)(resources.GetObject("textEdit_ProjType.Properties.Mask.EditMask")));
			this.textEdit_ProjType.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_ProjType.Properties.Mask.IgnoreMaskBlank")));
			this.textEdit_ProjType.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_ProjType.Properties.Mask.MaskType")));
			this.textEdit_ProjType.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_ProjType.Properties.Mask.PlaceHolder")));
			this.textEdit_ProjType.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_ProjType.Properties.Mask.SaveLiteral")));
			this.textEdit_ProjType.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_ProjType.Properties.Mask.ShowPlaceHolders")));
			this.textEdit_ProjType.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_ProjType.Properties.Mask.UseMaskAsDisplayFormat")));
			this.textEdit_ProjType.Properties.NullValuePrompt = ((string)(resources.GetObject("textEdit_ProjType.Properties.NullValuePrompt")));
			this.textEdit_ProjType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_ProjType.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// textEdit_EllipType
			// 
			resources.ApplyResources(this.textEdit_EllipType, "textEdit_EllipType");
			this.textEdit_EllipType.Name = "textEdit_EllipType";
			this.textEdit_EllipType.Properties.AccessibleDescription = ((string)(resources.GetObject("textEdit_EllipType.Properties.AccessibleDescription")));
			this.textEdit_EllipType.Properties.AccessibleName = ((string)(resources.GetObject("textEdit_EllipType.Properties.AccessibleName")));
			this.textEdit_EllipType.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_EllipType.Properties.AutoHeight")));
			this.textEdit_EllipType.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_EllipType.Properties.Mask.AutoComplete")));
			this.textEdit_EllipType.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_EllipType.Properties.Mask.BeepOnError")));
			this.textEdit_EllipType.Properties.Mask.EditMask = ((string)(resources.GetObject("textEdit_EllipType.Properties.Mask.EditMask")));
			this.textEdit_EllipType.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_EllipType.Properties.Mask.IgnoreMaskBlank")));
			this.textEdit_EllipType.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_EllipType.Properties.Mask.MaskType")));
			this.textEdit_EllipType.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_EllipType.Properties.Mask.PlaceHolder")));
			this.textEdit_EllipType.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_EllipType.Properties.Mask.SaveLiteral")));
			this.textEdit_EllipType.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_EllipType.Properties.Mask.ShowPlaceHolders")));
			this.textEdit_EllipType.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_EllipType.Properties.Mask.UseMaskAsDisplayFormat")));
			this.textEdit_EllipType.Properties.NullValuePrompt = ((string)(resources.GetObject("textEdit_EllipType.Properties.NullValuePrompt")));
			this.textEdit_EllipType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_EllipType.Properties.NullValuePromptShowForEmptyValue")));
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
			this.groupBox3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupBox3.Appearance.BackColor")));
			this.groupBox3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupBox3.Appearance.GradientMode")));
			this.groupBox3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("groupBox3.Appearance.Image")));
			this.groupBox3.Appearance.Options.UseBackColor = true;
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
			this.checkEdit_SaveToMap.Properties.AccessibleDescription = ((string)(resources.GetObject("checkEdit_SaveToMap.Properties.AccessibleDescription")));
			this.checkEdit_SaveToMap.Properties.AccessibleName = ((string)(resources.GetObject("checkEdit_SaveToMap.Properties.AccessibleName")));
			this.checkEdit_SaveToMap.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_SaveToMap.Properties.AutoHeight")));
			this.checkEdit_SaveToMap.Properties.AutoWidth = true;
			this.checkEdit_SaveToMap.Properties.Caption = ((string)(resources.GetObject("checkEdit_SaveToMap.Properties.Caption")));
			this.checkEdit_SaveToMap.Properties.DisplayValueChecked = ((string)(resources.GetObject("checkEdit_SaveToMap.Properties.DisplayValueChecked")));
			this.checkEdit_SaveToMap.Properties.DisplayValueGrayed = ((string)(resources.GetObject("checkEdit_SaveToMap.Properties.DisplayValueGrayed")));
			this.checkEdit_SaveToMap.Properties.DisplayValueUnchecked = ((string)(resources.GetObject("checkEdit_SaveToMap.Properties.DisplayValueUnchecked")));
			// 
			// buttonEdit_URL
			// 
			resources.ApplyResources(this.buttonEdit_URL, "buttonEdit_URL");
			this.buttonEdit_URL.Name = "buttonEdit_URL";
			this.buttonEdit_URL.Properties.AccessibleDescription = ((string)(resources.GetObject("buttonEdit_URL.Properties.AccessibleDescription")));
			this.buttonEdit_URL.Properties.AccessibleName = ((string)(resources.GetObject("buttonEdit_URL.Properties.AccessibleName")));
			this.buttonEdit_URL.Properties.AutoHeight = ((bool)(resources.GetObject("buttonEdit_URL.Properties.AutoHeight")));
			this.buttonEdit_URL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEdit_URL.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonEdit_URL.Properties.Mask.AutoComplete")));
			this.buttonEdit_URL.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonEdit_URL.Properties.Mask.BeepOnError")));
			this.buttonEdit_URL.Properties.Mask.EditMask = ((string)(resources.GetObject("buttonEdit_URL.Properties.Mask.EditMask")));
			this.buttonEdit_URL.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonEdit_URL.Properties.Mask.IgnoreMaskBlank")));
			this.buttonEdit_URL.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonEdit_URL.Properties.Mask.MaskType")));
			this.buttonEdit_URL.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonEdit_URL.Properties.Mask.PlaceHolder")));
			this.buttonEdit_URL.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonEdit_URL.Properties.Mask.SaveLiteral")));
			this.buttonEdit_URL.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonEdit_URL.Properties.Mask.ShowPlaceHolders")));
			this.buttonEdit_URL.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonEdit_URL.Properties.Mask.UseMaskAsDisplayFormat")));
			this.buttonEdit_URL.Properties.NullValuePrompt = ((string)(resources.GetObject("buttonEdit_URL.Properties.NullValuePrompt")));
			this.buttonEdit_URL.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonEdit_URL.Properties.NullValuePromptShowForEmptyValue")));
			this.buttonEdit_URL.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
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
			this.textEdit_ClsName.Properties.AccessibleDescription = ((string)(resources.GetObject("textEdit_ClsName.Properties.AccessibleDescription")));
			this.textEdit_ClsName.Properties.AccessibleName = ((string)(resources.GetObject("textEdit_ClsName.Properties.AccessibleName")));
			this.textEdit_ClsName.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_ClsName.Properties.AutoHeight")));
			this.textEdit_ClsName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_ClsName.Properties.Mask.AutoComplete")));
			this.textEdit_ClsName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_ClsName.Properties.Mask.BeepOnError")));
			this.textEdit_ClsName.Properties.Mask.EditMask = ((string)(resources.GetObject("textEdit_ClsName.Properties.Mask.EditMask")));
			this.textEdit_ClsName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_ClsName.Properties.Mask.IgnoreMaskBlank")));
			this.textEdit_ClsName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_ClsName.Properties.Mask.MaskType")));
			this.textEdit_ClsName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_ClsName.Properties.Mask.PlaceHolder")));
			this.textEdit_ClsName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_ClsName.Properties.Mask.SaveLiteral")));
			this.textEdit_ClsName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_ClsName.Properties.Mask.ShowPlaceHolders")));
			this.textEdit_ClsName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_ClsName.Properties.Mask.UseMaskAsDisplayFormat")));
			this.textEdit_ClsName.Properties.NullValuePrompt = ((string)(resources.GetObject("textEdit_ClsName.Properties.NullValuePrompt")));
			this.textEdit_ClsName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_ClsName.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// labelControl8
			// 
			resources.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Name = "labelControl8";
			// 
			// groupBox1
			// 
			this.groupBox1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupBox1.Appearance.BackColor")));
			this.groupBox1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("groupBox1.Appearance.GradientMode")));
			this.groupBox1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("groupBox1.Appearance.Image")));
			this.groupBox1.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.textEdit_Lat);
			this.groupBox1.Controls.Add(this.textEdit_Lon);
			this.groupBox1.Controls.Add(this.labelControlUnit2);
			this.groupBox1.Controls.Add(this.labelControlUnit1);
			this.groupBox1.Controls.Add(this.labelControlLat);
			this.groupBox1.Controls.Add(this.labelControlLon);
			this.groupBox1.Controls.Add(this.comboBoxEdit_Scale);
			this.groupBox1.Controls.Add(this.textEdit_Tfh);
			this.groupBox1.Controls.Add(this.radioGroup_BaseInfo);
			this.groupBox1.Name = "groupBox1";
			// 
			// textEdit_Lat
			// 
			resources.ApplyResources(this.textEdit_Lat, "textEdit_Lat");
			this.textEdit_Lat.Name = "textEdit_Lat";
			this.textEdit_Lat.Properties.AccessibleDescription = ((string)(resources.GetObject("textEdit_Lat.Properties.AccessibleDescription")));
			this.textEdit_Lat.Properties.AccessibleName = ((string)(resources.GetObject("textEdit_Lat.Properties.AccessibleName")));
			this.textEdit_Lat.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_Lat.Properties.AutoHeight")));
			this.textEdit_Lat.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_Lat.Properties.Mask.AutoComplete")));
			this.textEdit_Lat.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_Lat.Properties.Mask.BeepOnError")));
			this.textEdit_Lat.Properties.Mask.EditMask = ((string)(resources.GetObject("textEdit_Lat.Properties.Mask.EditMask")));
			this.textEdit_Lat.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_Lat.Properties.Mask.IgnoreMaskBlank")));
			this.textEdit_Lat.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Lat.Properties.Mask.MaskType")));
			this.textEdit_Lat.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_Lat.Properties.Mask.PlaceHolder")));
			this.textEdit_Lat.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_Lat.Properties.Mask.SaveLiteral")));
			this.textEdit_Lat.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_Lat.Properties.Mask.ShowPlaceHolders")));
			this.textEdit_Lat.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_Lat.Properties.Mask.UseMaskAsDisplayFormat")));
			this.textEdit_Lat.Properties.NullValuePrompt = ((string)(resources.GetObject("textEdit_Lat.Properties.NullValuePrompt")));
			this.textEdit_Lat.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_Lat.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// textEdit_Lon
			// 
			resources.ApplyResources(this.textEdit_Lon, "textEdit_Lon");
			this.textEdit_Lon.Name = "textEdit_Lon";
			this.textEdit_Lon.Properties.AccessibleDescription = ((string)(resources.GetObject("textEdit_Lon.Properties.AccessibleDescription")));
			this.textEdit_Lon.Properties.AccessibleName = ((string)(resources.GetObject("textEdit_Lon.Properties.AccessibleName")));
			this.textEdit_Lon.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_Lon.Properties.AutoHeight")));
			this.textEdit_Lon.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_Lon.Properties.Mask.AutoComplete")));
			this.textEdit_Lon.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_Lon.Properties.Mask.BeepOnError")));
			this.textEdit_Lon.Properties.Mask.EditMask = ((string)(resources.GetObject("textEdit_Lon.Properties.Mask.EditMask")));
			this.textEdit_Lon.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_Lon.Properties.Mask.IgnoreMaskBlank")));
			this.textEdit_Lon.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Lon.Properties.Mask.MaskType")));
			this.textEdit_Lon.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_Lon.Properties.Mask.PlaceHolder")));
			this.textEdit_Lon.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_Lon.Properties.Mask.SaveLiteral")));
			this.textEdit_Lon.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_Lon.Properties.Mask.ShowPlaceHolders")));
			this.textEdit_Lon.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_Lon.Properties.Mask.UseMaskAsDisplayFormat")));
			this.textEdit_Lon.Properties.NullValuePrompt = ((string)(resources.GetObject("textEdit_Lon.Properties.NullValuePrompt")));
			this.textEdit_Lon.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_Lon.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// labelControlUnit2
			// 
			resources.ApplyResources(this.labelControlUnit2, "labelControlUnit2");
			this.labelControlUnit2.Name = "labelControlUnit2";
			// 
			// labelControlUnit1
			// 
			resources.ApplyResources(this.labelControlUnit1, "labelControlUnit1");
			this.labelControlUnit1.Name = "labelControlUnit1";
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
			// comboBoxEdit_Scale
			// 
			resources.ApplyResources(this.comboBoxEdit_Scale, "comboBoxEdit_Scale");
			this.comboBoxEdit_Scale.Name = "comboBoxEdit_Scale";
			this.comboBoxEdit_Scale.Properties.AccessibleDescription = ((string)(resources.GetObject("comboBoxEdit_Scale.Properties.AccessibleDescription")));
			this.comboBoxEdit_Scale.Properties.AccessibleName = ((string)(resources.GetObject("comboBoxEdit_Scale.Properties.AccessibleName")));
			this.comboBoxEdit_Scale.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_Scale.Properties.AutoHeight")));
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
																			   resources.GetString("comboBoxEdit_Scale.Properties.Items7")});
			this.comboBoxEdit_Scale.Properties.NullValuePrompt = ((string)(resources.GetObject("comboBoxEdit_Scale.Properties.NullValuePrompt")));
			this.comboBoxEdit_Scale.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_Scale.Properties.NullValuePromptShowForEmptyValue")));
			this.comboBoxEdit_Scale.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.comboBoxEdit_Scale.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Scale_SelectedIndexChanged);
			// 
			// textEdit_Tfh
			// 
			resources.ApplyResources(this.textEdit_Tfh, "textEdit_Tfh");
			this.textEdit_Tfh.Name = "textEdit_Tfh";
			this.textEdit_Tfh.Properties.AccessibleDescription = ((string)(resources.GetObject("textEdit_Tfh.Properties.AccessibleDescription")));
			this.textEdit_Tfh.Properties.AccessibleName = ((string)(resources.GetObject("textEdit_Tfh.Properties.AccessibleName")));
			this.textEdit_Tfh.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_Tfh.Properties.AutoHeight")));
			this.textEdit_Tfh.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_Tfh.Properties.Mask.AutoComplete")));
			this.textEdit_Tfh.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_Tfh.Properties.Mask.BeepOnError")));
			this.textEdit_Tfh.Properties.Mask.EditMask = ((string)(resources.GetObject("textEdit_Tfh.Properties.Mask.EditMask")));
			this.textEdit_Tfh.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_Tfh.Properties.Mask.IgnoreMaskBlank")));
			this.textEdit_Tfh.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Tfh.Properties.Mask.MaskType")));
			this.textEdit_Tfh.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_Tfh.Properties.Mask.PlaceHolder")));
			this.textEdit_Tfh.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_Tfh.Properties.Mask.SaveLiteral")));
			this.textEdit_Tfh.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_Tfh.Properties.Mask.ShowPlaceHolders")));
			this.textEdit_Tfh.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_Tfh.Properties.Mask.UseMaskAsDisplayFormat")));
			this.textEdit_Tfh.Properties.NullValuePrompt = ((string)(resources.GetObject("textEdit_Tfh.Properties.NullValuePrompt")));
			this.textEdit_Tfh.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_Tfh.Properties.NullValuePromptShowForEmptyValue")));
			this.textEdit_Tfh.EditValueChanged += new System.EventHandler(this.textEdit_Tfh_EditValueChanged);
			// 
			// radioGroup_BaseInfo
			// 
			resources.ApplyResources(this.radioGroup_BaseInfo, "radioGroup_BaseInfo");
			this.radioGroup_BaseInfo.Name = "radioGroup_BaseInfo";
			this.radioGroup_BaseInfo.Properties.AccessibleDescription = ((string)(resources.GetObject("radioGroup_BaseInfo.Properties.AccessibleDescription")));
			this.radioGroup_BaseInfo.Properties.AccessibleName = ((string)(resources.GetObject("radioGroup_BaseInfo.Properties.AccessibleName")));
			this.radioGroup_BaseInfo.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("radioGroup_BaseInfo.Properties.Appearance.BackColor")));
			this.radioGroup_BaseInfo.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("radioGroup_BaseInfo.Properties.Appearance.GradientMode")));
			this.radioGroup_BaseInfo.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("radioGroup_BaseInfo.Properties.Appearance.Image")));
			this.radioGroup_BaseInfo.Properties.Appearance.Options.UseBackColor = true;
			this.radioGroup_BaseInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.radioGroup_BaseInfo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																														new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("radioGroup_BaseInfo.Properties.Items"))), resources.GetString("radioGroup_BaseInfo.Properties.Items1")),
																														new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("radioGroup_BaseInfo.Properties.Items2"))), resources.GetString("radioGroup_BaseInfo.Properties.Items3"))});
			this.radioGroup_BaseInfo.SelectedIndexChanged += new System.EventHandler(this.radioGroup_BaseInfo_SelectedIndexChanged);
			// 
			// MapFrameStandardForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.wizardControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MapFrameStandardForm";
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
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Lat.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Lon.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Scale.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Tfh.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioGroup_BaseInfo.Properties)).EndInit();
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

        private DevExpress.XtraEditors.TextEdit textEdit_Lat;
        private DevExpress.XtraEditors.TextEdit textEdit_Lon;
        private DevExpress.XtraEditors.LabelControl labelControlUnit2;
        private DevExpress.XtraEditors.LabelControl labelControlUnit1;
        private DevExpress.XtraEditors.LabelControl labelControlLat;
        private DevExpress.XtraEditors.LabelControl labelControlLon;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Scale;
        private DevExpress.XtraEditors.RadioGroup radioGroup_BaseInfo;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        private DevExpress.XtraEditors.SimpleButton simpleButton_ModifySRef;
        private DevExpress.XtraEditors.TextEdit textEdit_ProjType;
        private DevExpress.XtraEditors.TextEdit textEdit_EllipType;
        private DevExpress.XtraEditors.TextEdit textEdit_Tfh;
        
		/// <summary>
		/// Passed to FrameXcls.Create only when checkEdit_SaveToMap is checked.
		/// </summary>
		private Map currentMap;
		private int scale;
		private int[] basicScales = new int[8];
		/// <summary>
		/// Frame extent; holds the InitMathInfo defaults until TakePage0 succeeds and replaces it
		/// with the extent computed from the sheet number.
		/// </summary>
		private Rect range = new Rect();
		private SRefData sRefData = new SRefData();

		private MapFrameParamControl paramControl;

		/// <summary>
		/// Set when the user accepts the spatial reference dialog, so later TakePage0 calls keep
		/// sRefData; the Load handler clears it.
		/// </summary>
		private bool isUserSrs = false;

		/// <summary>
		/// 检查基本信息是否符合要求，若符合则更新range、scale、sRefData三个值
		/// </summary>
		private bool TakePage0()
		{
			string strTfh;
			string message;
			// Index 0 takes a typed sheet number; any other index derives the number from
			// longitude, latitude and scale.
			if (radioGroup_BaseInfo.SelectedIndex==0)
			{
				strTfh = textEdit_Tfh.Text;
				message = Resources.String_InvalidTfh;
			}
			else
			{
				//根据比例尺和经纬度计算图幅号
				double lon;
				double lat;
				if (!double.TryParse(textEdit_Lon.Text, out lon) || !double.TryParse(textEdit_Lat.Text, out lat))
				{
					XMessageBox.Information(Resources.String_InvalidLonLat);
					return false;
				}
				// Combo index i becomes ScaleType i + 1 + i / 5, so indexes 0..4 give 1..5 and
				// 5..7 give 7..9, skipping 6; for example index 5 (250000) gives 7.
				strTfh = FrmNoUtility.CalFrmNoByLonLat(lon, lat, (ScaleType)(comboBoxEdit_Scale.SelectedIndex + 1 + comboBoxEdit_Scale.SelectedIndex / 5), true, true);
				message = Resources.String_InvalidLonLat;
			}
			//解析图幅号
			FrmNoInfo info = FrmNoUtility.ParseFrmNoInfo(strTfh.Replace(" ", "").ToUpper());

			// Rejects an unparsable number, the default frame type, a number not marked north, and
			// the WD200000 scale.
			if (info == null || info.Type == default(MapFrmType) || !info.North || info.Scale==ScaleType.WD200000)
			{
				XMessageBox.Information(message);
				return false;
			}

			// Reverses the mapping from the combo: ScaleType 3 reads basicScales[2] = 25000, and
			// ScaleType 7 reads basicScales[5] = 250000.
			if ((int)info.Scale < 6)
			{
				scale = basicScales[(int)(info.Scale) - 1];
			}
			else
			{
				scale = basicScales[(int)(info.Scale) - 2];
			}

			//通过图幅号计算出图幅范围受图廓点精度影响，会产生误差
			range = FrmNoUtility.CalRangeByFrmNo(strTfh.Replace(" ", "").ToUpper());
			if (range==null)
			{
				XMessageBox.Information(message);
				return false;
			}

			//根据区域y的值设置投影信息
			if (!isUserSrs)
			{
				// The standard reference is chosen from the extent's XMin and the scale.
				sRefData = FrameTool.GetStdSrs(range.XMin, scale);
			}
			return true;
		}

        /// <summary>
        /// 初始化用来输入的数学基础信息
        /// </summary>
        private void InitMathInfo()
        {
            // Starting extent and scale, used until TakePage0 succeeds.
            range.XMin = 1135230.000;
            range.XMax = 1135615.000;
            range.YMin = 225000.000;
            range.YMax = 225230.000;
            scale = 10000;

            //从临时库中读出该投影
            RalteTec.GeoDataBase.DataBase ralteTecGdb = DataBase.OpenTempDB();
            // When no temp database opens, sRefData stays a fresh SRefData and the inputs keep
            // their designer values.
            if (ralteTecGdb != null)
            {
				int num = ralteTecGdb.SpatialRefMng.GetID("1:1万_西安80_38带3_北");
				sRefData = ralteTecGdb.SpatialRefMng.Get(num);

                textEdit_Tfh.Text = "F49 G 028095";
				textEdit_Lon.EditValue = range.XMin;
                textEdit_Lat.EditValue = range.YMin;
                UpdateProjTextEdit();
            }
        }

		/// <summary>
		/// 更新投影信息的textedit
		/// </summary>
		private void UpdateProjTextEdit()
		{
			// Shows the ellipsoid name for the reference's spheroid code, or blank when no
			// parameters are found.
			ElpParam elpParam = ElpTransformation.GetElpParam((int)sRefData.Spheroid);
			if (elpParam != null)
			{
				textEdit_EllipType.Text = elpParam.Name;
			}
			else
			{
				textEdit_EllipType.Text = "";
			}
			textEdit_ProjType.Text = sRefData.ProjName;
		}

		private void MapFrameStandardForm_Load(object sender, System.EventArgs e)
		{
			// Syncs enabled controls and the suggested class name with the radio selection before
			// the form is shown.
			radioGroup_BaseInfo_SelectedIndexChanged(sender,e);
			if (currentMap==null)
			{
				checkEdit_SaveToMap.Checked=false;
				checkEdit_SaveToMap.Enabled=false;
			}
            isUserSrs = false;
		}

		#region event functions
		private void radioGroup_BaseInfo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (radioGroup_BaseInfo.SelectedIndex==0)
			{
				textEdit_Tfh.Enabled = true;
				comboBoxEdit_Scale.Enabled = false;
				textEdit_Lon.Enabled = false;
				textEdit_Lat.Enabled = false;
				labelControlLon.Enabled = false;
				labelControlLat.Enabled = false;
				labelControlUnit1.Enabled = false;
				labelControlUnit2.Enabled = false;

				// Re-derives the class name from the sheet number.
				textEdit_Tfh_EditValueChanged(sender, e);
			}
			else
			{
				textEdit_Tfh.Enabled = false;
				comboBoxEdit_Scale.Enabled = true;
				textEdit_Lon.Enabled = true;
				textEdit_Lat.Enabled = true;
				labelControlLon.Enabled = true;
				labelControlLat.Enabled = true;
				labelControlUnit1.Enabled = true;
				labelControlUnit2.Enabled = true;

				// Re-derives the class name from the selected scale.
				comboBoxEdit_Scale_SelectedIndexChanged(sender, e);
			}
		}

		private void textEdit_Tfh_EditValueChanged(object sender, System.EventArgs e)
		{
			textEdit_ClsName.Text = "Frame_"+textEdit_Tfh.Text;
		}

		private void comboBoxEdit_Scale_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			scale = basicScales[comboBoxEdit_Scale.SelectedIndex];
			// Examples: 25000 gives Frame_2w5, 50000 gives Frame_5w, 1000000 gives Frame_100w, and
			// 5000 gives Frame_5000.
			if (scale == 25000)
			{
				textEdit_ClsName.Text = "Frame_2w5";
			}
			else if (scale >= 10000)
			{
				textEdit_ClsName.Text = "Frame_"+(scale/10000)+"w";
			}
			else
			{
				textEdit_ClsName.Text = "Frame_"+scale;
			}
		}

		private void simpleButton_ModifySRef_Click(object sender, System.EventArgs e)
		{
			// Opens the dialog on the standard reference for the current input; if TakePage0
			// fails, its result is ignored and sRefData keeps its earlier value.
			if (!isUserSrs)
			{
				TakePage0();
			}
			CUSpatialReference ref1 = new CUSpatialReference(sRefData, true, false);
			if(ref1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				sRefData = ref1.SpatialReference;
                // From now on TakePage0 leaves this reference in place.
                isUserSrs = true;
				UpdateProjTextEdit();
			}
		}

		private void buttonEdit_URL_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			GDBSelectFolderDialog dlg = new GDBSelectFolderDialog();
			// Limits the picker to database folders.
			dlg.FolderType = FolderType.FDataBase;
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				buttonEdit_URL.Text=dlg.SelectedPath;
			}
		}

		private void wizardControl1_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
		{
			// Only leaving the first page is checked, in order: folder, class name, then
			// TakePage0; setting Cancel keeps the user on the page.
			if (wizardControl1.SelectedPageIndex==0)
			{
				if (buttonEdit_URL.Text.Length<=0)
				{
					RalteTec.PlugUtility.XMessageBox.Information(Resources.String_SetDataPath);
					e.Cancel=true;
				}
				else if (textEdit_ClsName.Text.Length<=0)
				{
					RalteTec.PlugUtility.XMessageBox.Information(Resources.String_SetClassName);
					e.Cancel=true;
				}
				else
				{
					if (!TakePage0())
					{
						e.Cancel=true;
					}
				}
			}
		}

		private void wizardControl1_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
		{
			if (1 == wizardControl1.SelectedPageIndex)
			{
				// Distances are given in lat/lon seconds; scale, range and sRefData come from the
				// last successful TakePage0.
				paramControl.Init(sRefData,range,SRefLenUnit.SRef_Lat_Lon_Second,scale,true);
			}
		}

		private void wizardControl1_FinishClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			FrameXcls xcls = new FrameXcls();
			// If creation fails, Finish is cancelled and the wizard stays open.
			if (!xcls.Create(buttonEdit_URL.Text, textEdit_ClsName.Text, checkEdit_SaveToMap.Checked?currentMap:null))
			{
				e.Cancel=true;
				return;
			}
			// The decoration is re-initialized from the same fields before the control saves its
			// settings and draws.
			paramControl.MapDecoration.Init(sRefData, range, SRefLenUnit.SRef_Lat_Lon_Second, scale);
			paramControl.Save();
			// Drawing goes to the region, line, point and annotation classes of the new class set.
			DataCanvas dataCanvas = new DataCanvas(xcls.GetReg(), xcls.GetLin(), xcls.GetPnt(), xcls.GetAnn());
			if (!paramControl.MapDecoration.Make(dataCanvas))
			{
				RalteTec.PlugUtility.XMessageBox.Information(Resources.String_CreateFrameFail);
			}
			else
			{
				// The spatial reference is written only when the frame was drawn.
				xcls.SetSrs(sRefData);
			}

			// The classes and the form are closed even when drawing failed.
			xcls.Close();
			Close();
		}
		#endregion

        
	}
}
