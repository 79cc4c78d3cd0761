namespace RalteTec.MapEditor
{
    partial class PickUpLegend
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PickUpLegend));
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Layers = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_SelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.treeList_Layers = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn_Name = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupControl_Parameter = new DevExpress.XtraEditors.GroupControl();
            this.groupControl_Name = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEdit_NameField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_NameCustom = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_NameCustom = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_NameField = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl_Description = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEdit_DescriptionField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_DescriptionCustom = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_DescriptionCustom = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_DescriptionField = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_LayerName = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Default = new DevExpress.XtraEditors.CheckEdit();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Layers)).BeginInit();
            this.groupControl_Layers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Layers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Parameter)).BeginInit();
            this.groupControl_Parameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Name)).BeginInit();
            this.groupControl_Name.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_NameField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_NameCustom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NameCustom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_NameField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Description)).BeginInit();
            this.groupControl_Description.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_DescriptionField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DescriptionCustom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DescriptionCustom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DescriptionField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Default.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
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
            // groupControl_Layers
            // 
            resources.ApplyResources(this.groupControl_Layers, "groupControl_Layers");
            this.groupControl_Layers.Controls.Add(this.checkEdit_SelectAll);
            this.groupControl_Layers.Controls.Add(this.treeList_Layers);
            this.groupControl_Layers.Name = "groupControl_Layers";
            // 
            // checkEdit_SelectAll
            // 
            resources.ApplyResources(this.checkEdit_SelectAll, "checkEdit_SelectAll");
            this.checkEdit_SelectAll.Name = "checkEdit_SelectAll";
            this.checkEdit_SelectAll.Properties.AccessibleDescription = resources.GetString("checkEdit_SelectAll.Properties.AccessibleDescription");
            this.checkEdit_SelectAll.Properties.AccessibleName = resources.GetString("checkEdit_SelectAll.Properties.AccessibleName");
            this.checkEdit_SelectAll.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_SelectAll.Properties.AutoHeight")));
            this.checkEdit_SelectAll.Properties.AutoWidth = true;
            this.checkEdit_SelectAll.Properties.Caption = resources.GetString("checkEdit_SelectAll.Properties.Caption");
            this.checkEdit_SelectAll.Properties.DisplayValueChecked = resources.GetString("checkEdit_SelectAll.Properties.DisplayValueChecked");
            this.checkEdit_SelectAll.Properties.DisplayValueGrayed = resources.GetString("checkEdit_SelectAll.Properties.DisplayValueGrayed");
            this.checkEdit_SelectAll.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_SelectAll.Properties.DisplayValueUnchecked");
            this.checkEdit_SelectAll.CheckedChanged += new System.EventHandler(this.checkEdit_SelectAll_CheckedChanged);
            // 
            // treeList_Layers
            // 
            resources.ApplyResources(this.treeList_Layers, "treeList_Layers");
            this.treeList_Layers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_Name});
            this.treeList_Layers.Name = "treeList_Layers";
            this.treeList_Layers.OptionsBehavior.Editable = false;
            this.treeList_Layers.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList_Layers.OptionsSelection.InvertSelection = true;
            this.treeList_Layers.OptionsView.ShowButtons = false;
            this.treeList_Layers.OptionsView.ShowCheckBoxes = true;
            this.treeList_Layers.OptionsView.ShowColumns = false;
            this.treeList_Layers.OptionsView.ShowHorzLines = false;
            this.treeList_Layers.OptionsView.ShowIndicator = false;
            this.treeList_Layers.OptionsView.ShowRoot = false;
            this.treeList_Layers.OptionsView.ShowVertLines = false;
            this.treeList_Layers.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_Layers_AfterCheckNode);
            this.treeList_Layers.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_Layers_FocusedNodeChanged);
            // 
            // treeListColumn_Name
            // 
            resources.ApplyResources(this.treeListColumn_Name, "treeListColumn_Name");
            this.treeListColumn_Name.FieldName = "Name";
            this.treeListColumn_Name.Name = "treeListColumn_Name";
            // 
            // groupControl_Parameter
            // 
            resources.ApplyResources(this.groupControl_Parameter, "groupControl_Parameter");
            this.groupControl_Parameter.Controls.Add(this.groupControl_Name);
            this.groupControl_Parameter.Controls.Add(this.groupControl_Description);
            this.groupControl_Parameter.Controls.Add(this.labelControl_LayerName);
            this.groupControl_Parameter.Name = "groupControl_Parameter";
            // 
            // groupControl_Name
            // 
            resources.ApplyResources(this.groupControl_Name, "groupControl_Name");
            this.groupControl_Name.Controls.Add(this.comboBoxEdit_NameField);
            this.groupControl_Name.Controls.Add(this.checkEdit_NameCustom);
            this.groupControl_Name.Controls.Add(this.textEdit_NameCustom);
            this.groupControl_Name.Controls.Add(this.checkEdit_NameField);
            this.groupControl_Name.Name = "groupControl_Name";
            // 
            // comboBoxEdit_NameField
            // 
            resources.ApplyResources(this.comboBoxEdit_NameField, "comboBoxEdit_NameField");
            this.comboBoxEdit_NameField.Name = "comboBoxEdit_NameField";
            this.comboBoxEdit_NameField.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_NameField.Properties.AccessibleDescription");
            this.comboBoxEdit_NameField.Properties.AccessibleName = resources.GetString("comboBoxEdit_NameField.Properties.AccessibleName");
            this.comboBoxEdit_NameField.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_NameField.Properties.AutoHeight")));
            this.comboBoxEdit_NameField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_NameField.Properties.Buttons"))))});
            this.comboBoxEdit_NameField.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_NameField.Properties.NullValuePrompt");
            this.comboBoxEdit_NameField.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_NameField.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_NameField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_NameField.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_NameField_SelectedIndexChanged);
            // 
            // checkEdit_NameCustom
            // 
            resources.ApplyResources(this.checkEdit_NameCustom, "checkEdit_NameCustom");
            this.checkEdit_NameCustom.Name = "checkEdit_NameCustom";
            this.checkEdit_NameCustom.Properties.AccessibleDescription = resources.GetString("checkEdit_NameCustom.Properties.AccessibleDescription");
            this.checkEdit_NameCustom.Properties.AccessibleName = resources.GetString("checkEdit_NameCustom.Properties.AccessibleName");
            this.checkEdit_NameCustom.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_NameCustom.Properties.AutoHeight")));
            this.checkEdit_NameCustom.Properties.AutoWidth = true;
            this.checkEdit_NameCustom.Properties.Caption = resources.GetString("checkEdit_NameCustom.Properties.Caption");
            this.checkEdit_NameCustom.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_NameCustom.Properties.DisplayValueChecked = resources.GetString("checkEdit_NameCustom.Properties.DisplayValueChecked");
            this.checkEdit_NameCustom.Properties.DisplayValueGrayed = resources.GetString("checkEdit_NameCustom.Properties.DisplayValueGrayed");
            this.checkEdit_NameCustom.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_NameCustom.Properties.DisplayValueUnchecked");
            this.checkEdit_NameCustom.CheckedChanged += new System.EventHandler(this.checkEdit_NameCustom_CheckedChanged);
            // 
            // textEdit_NameCustom
            // 
            resources.ApplyResources(this.textEdit_NameCustom, "textEdit_NameCustom");
            this.textEdit_NameCustom.Name = "textEdit_NameCustom";
            this.textEdit_NameCustom.Properties.AccessibleDescription = resources.GetString("textEdit_NameCustom.Properties.AccessibleDescription");
            this.textEdit_NameCustom.Properties.AccessibleName = resources.GetString("textEdit_NameCustom.Properties.AccessibleName");
            this.textEdit_NameCustom.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_NameCustom.Properties.AutoHeight")));
            this.textEdit_NameCustom.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_NameCustom.Properties.Mask.AutoComplete")));
            this.textEdit_NameCustom.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_NameCustom.Properties.Mask.BeepOnError")));
            this.textEdit_NameCustom.Properties.Mask.EditMask = resources.GetString("textEdit_NameCustom.Properties.Mask.EditMask");
            this.textEdit_NameCustom.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_NameCustom.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_NameCustom.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_NameCustom.Properties.Mask.MaskType")));
            this.textEdit_NameCustom.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_NameCustom.Properties.Mask.PlaceHolder")));
            this.textEdit_NameCustom.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_NameCustom.Properties.Mask.SaveLiteral")));
            this.textEdit_NameCustom.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_NameCustom.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_NameCustom.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_NameCustom.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_NameCustom.Properties.NullValuePrompt = resources.GetString("textEdit_NameCustom.Properties.NullValuePrompt");
            this.textEdit_NameCustom.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_NameCustom.Properties.NullValuePromptShowForEmptyValue")));
            this.textEdit_NameCustom.EditValueChanged += new System.EventHandler(this.textEdit_NameCustom_EditValueChanged);
            // 
            // checkEdit_NameField
            // 
            resources.ApplyResources(this.checkEdit_NameField, "checkEdit_NameField");
            this.checkEdit_NameField.Name = "checkEdit_NameField";
            this.checkEdit_NameField.Properties.AccessibleDescription = resources.GetString("checkEdit_NameField.Properties.AccessibleDescription");
            this.checkEdit_NameField.Properties.AccessibleName = resources.GetString("checkEdit_NameField.Properties.AccessibleName");
            this.checkEdit_NameField.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_NameField.Properties.AutoHeight")));
            this.checkEdit_NameField.Properties.AutoWidth = true;
            this.checkEdit_NameField.Properties.Caption = resources.GetString("checkEdit_NameField.Properties.Caption");
            this.checkEdit_NameField.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_NameField.Properties.DisplayValueChecked = resources.GetString("checkEdit_NameField.Properties.DisplayValueChecked");
            this.checkEdit_NameField.Properties.DisplayValueGrayed = resources.GetString("checkEdit_NameField.Properties.DisplayValueGrayed");
            this.checkEdit_NameField.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_NameField.Properties.DisplayValueUnchecked");
            this.checkEdit_NameField.CheckedChanged += new System.EventHandler(this.checkEdit_NameField_CheckedChanged);
            // 
            // groupControl_Description
            // 
            resources.ApplyResources(this.groupControl_Description, "groupControl_Description");
            this.groupControl_Description.Controls.Add(this.comboBoxEdit_DescriptionField);
            this.groupControl_Description.Controls.Add(this.checkEdit_DescriptionCustom);
            this.groupControl_Description.Controls.Add(this.textEdit_DescriptionCustom);
            this.groupControl_Description.Controls.Add(this.checkEdit_DescriptionField);
            this.groupControl_Description.Name = "groupControl_Description";
            // 
            // comboBoxEdit_DescriptionField
            // 
            resources.ApplyResources(this.comboBoxEdit_DescriptionField, "comboBoxEdit_DescriptionField");
            this.comboBoxEdit_DescriptionField.Name = "comboBoxEdit_DescriptionField";
            this.comboBoxEdit_DescriptionField.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_DescriptionField.Properties.AccessibleDescription");
            this.comboBoxEdit_DescriptionField.Properties.AccessibleName = resources.GetString("comboBoxEdit_DescriptionField.Properties.AccessibleName");
            this.comboBoxEdit_DescriptionField.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_DescriptionField.Properties.AutoHeight")));
            this.comboBoxEdit_DescriptionField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_DescriptionField.Properties.Buttons"))))});
            this.comboBoxEdit_DescriptionField.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_DescriptionField.Properties.NullValuePrompt");
            this.comboBoxEdit_DescriptionField.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_DescriptionField.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_DescriptionField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_DescriptionField.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_DescriptionField_SelectedIndexChanged);
            // 
            // checkEdit_DescriptionCustom
            // 
            resources.ApplyResources(this.checkEdit_DescriptionCustom, "checkEdit_DescriptionCustom");
            this.checkEdit_DescriptionCustom.Name = "checkEdit_DescriptionCustom";
            this.checkEdit_DescriptionCustom.Properties.AccessibleDescription = resources.GetString("checkEdit_DescriptionCustom.Properties.AccessibleDescription");
            this.checkEdit_DescriptionCustom.Properties.AccessibleName = resources.GetString("checkEdit_DescriptionCustom.Properties.AccessibleName");
            this.checkEdit_DescriptionCustom.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_DescriptionCustom.Properties.AutoHeight")));
            this.checkEdit_DescriptionCustom.Properties.AutoWidth = true;
            this.checkEdit_DescriptionCustom.Properties.Caption = resources.GetString("checkEdit_DescriptionCustom.Properties.Caption");
            this.checkEdit_DescriptionCustom.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_DescriptionCustom.Properties.DisplayValueChecked = resources.GetString("checkEdit_DescriptionCustom.Properties.DisplayValueChecked");
            this.checkEdit_DescriptionCustom.Properties.DisplayValueGrayed = resources.GetString("checkEdit_DescriptionCustom.Properties.DisplayValueGrayed");
            this.checkEdit_DescriptionCustom.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_DescriptionCustom.Properties.DisplayValueUnchecked");
            this.checkEdit_DescriptionCustom.CheckedChanged += new System.EventHandler(this.checkEdit_DescriptionCustom_CheckedChanged);
            // 
            // textEdit_DescriptionCustom
            // 
            resources.ApplyResources(this.textEdit_DescriptionCustom, "textEdit_DescriptionCustom");
            this.textEdit_DescriptionCustom.Name = "textEdit_DescriptionCustom";
            this.textEdit_DescriptionCustom.Properties.AccessibleDescription = resources.GetString("textEdit_DescriptionCustom.Properties.AccessibleDescription");
            this.textEdit_DescriptionCustom.Properties.AccessibleName = resources.GetString("textEdit_DescriptionCustom.Properties.AccessibleName");
            this.textEdit_DescriptionCustom.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_DescriptionCustom.Properties.AutoHeight")));
            this.textEdit_DescriptionCustom.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_DescriptionCustom.Properties.Mask.AutoComplete")));
            this.textEdit_DescriptionCustom.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_DescriptionCustom.Properties.Mask.BeepOnError")));
            this.textEdit_DescriptionCustom.Properties.Mask.EditMask = resources.GetString("textEdit_DescriptionCustom.Properties.Mask.EditMask");
            this.textEdit_DescriptionCustom.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_DescriptionCustom.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_DescriptionCustom.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_DescriptionCustom.Properties.Mask.MaskType")));
            this.textEdit_DescriptionCustom.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_DescriptionCustom.Properties.Mask.PlaceHolder")));
            this.textEdit_DescriptionCustom.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_DescriptionCustom.Properties.Mask.SaveLiteral")));
            this.textEdit_DescriptionCustom.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_DescriptionCustom.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_DescriptionCustom.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_DescriptionCustom.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_DescriptionCustom.Properties.NullValuePrompt = resources.GetString("textEdit_DescriptionCustom.Properties.NullValuePrompt");
            this.textEdit_DescriptionCustom.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_DescriptionCustom.Properties.NullValuePromptShowForEmptyValue")));
            this.textEdit_DescriptionCustom.EditValueChanged += new System.EventHandler(this.textEdit_DescriptionCustom_EditValueChanged);
            // 
            // checkEdit_DescriptionField
            // 
            resources.ApplyResources(this.checkEdit_DescriptionField, "checkEdit_DescriptionField");
            this.checkEdit_DescriptionField.Name = "checkEdit_DescriptionField";
            this.checkEdit_DescriptionField.Properties.AccessibleDescription = resources.GetString("checkEdit_DescriptionField.Properties.AccessibleDescription");
            this.checkEdit_DescriptionField.Properties.AccessibleName = resources.GetString("checkEdit_DescriptionField.Properties.AccessibleName");
            this.checkEdit_DescriptionField.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_DescriptionField.Properties.AutoHeight")));
            this.checkEdit_DescriptionField.Properties.AutoWidth = true;
            this.checkEdit_DescriptionField.Properties.Caption = resources.GetString("checkEdit_DescriptionField.Properties.Caption");
            this.checkEdit_DescriptionField.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_DescriptionField.Properties.DisplayValueChecked = resources.GetString("checkEdit_DescriptionField.Properties.DisplayValueChecked");
            this.checkEdit_DescriptionField.Properties.DisplayValueGrayed = resources.GetString("checkEdit_DescriptionField.Properties.DisplayValueGrayed");
            this.checkEdit_DescriptionField.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_DescriptionField.Properties.DisplayValueUnchecked");
            this.checkEdit_DescriptionField.CheckedChanged += new System.EventHandler(this.checkEdit_DescriptionField_CheckedChanged);
            // 
            // labelControl_LayerName
            // 
            resources.ApplyResources(this.labelControl_LayerName, "labelControl_LayerName");
            this.labelControl_LayerName.Name = "labelControl_LayerName";
            // 
            // checkEdit_Default
            // 
            resources.ApplyResources(this.checkEdit_Default, "checkEdit_Default");
            this.checkEdit_Default.Name = "checkEdit_Default";
            this.checkEdit_Default.Properties.AccessibleDescription = resources.GetString("checkEdit_Default.Properties.AccessibleDescription");
            this.checkEdit_Default.Properties.AccessibleName = resources.GetString("checkEdit_Default.Properties.AccessibleName");
            this.checkEdit_Default.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Default.Properties.AutoHeight")));
            this.checkEdit_Default.Properties.AutoWidth = true;
            this.checkEdit_Default.Properties.Caption = resources.GetString("checkEdit_Default.Properties.Caption");
            this.checkEdit_Default.Properties.DisplayValueChecked = resources.GetString("checkEdit_Default.Properties.DisplayValueChecked");
            this.checkEdit_Default.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Default.Properties.DisplayValueGrayed");
            this.checkEdit_Default.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Default.Properties.DisplayValueUnchecked");
            this.checkEdit_Default.CheckedChanged += new System.EventHandler(this.checkEdit_Default_CheckedChanged);
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            // 
            // PickUpLegend
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl_Layers);
            this.Controls.Add(this.groupControl_Parameter);
            this.Controls.Add(this.checkEdit_Default);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PickUpLegend";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Layers)).EndInit();
            this.groupControl_Layers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Layers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Parameter)).EndInit();
            this.groupControl_Parameter.ResumeLayout(false);
            this.groupControl_Parameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Name)).EndInit();
            this.groupControl_Name.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_NameField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_NameCustom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_NameCustom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_NameField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Description)).EndInit();
            this.groupControl_Description.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_DescriptionField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DescriptionCustom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_DescriptionCustom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DescriptionField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Default.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.GroupControl groupControl_Layers;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SelectAll;
        private DevExpress.XtraTreeList.TreeList treeList_Layers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Name;
        private DevExpress.XtraEditors.GroupControl groupControl_Parameter;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Default;
        private DevExpress.XtraEditors.GroupControl groupControl_Name;
        private DevExpress.XtraEditors.CheckEdit checkEdit_NameCustom;
        private DevExpress.XtraEditors.TextEdit textEdit_NameCustom;
        private DevExpress.XtraEditors.CheckEdit checkEdit_NameField;
        private DevExpress.XtraEditors.GroupControl groupControl_Description;
        private DevExpress.XtraEditors.CheckEdit checkEdit_DescriptionCustom;
        private DevExpress.XtraEditors.TextEdit textEdit_DescriptionCustom;
        private DevExpress.XtraEditors.CheckEdit checkEdit_DescriptionField;
        private DevExpress.XtraEditors.LabelControl labelControl_LayerName;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_NameField;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_DescriptionField;
        private DevExpress.Utils.ImageCollection imageCollection;
    }
}
