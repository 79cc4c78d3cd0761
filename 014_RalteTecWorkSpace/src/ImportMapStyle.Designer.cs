using RalteTec.GeoMap;
using RalteTec.PlugUtility;
using RalteTec.WorkSpace.Plugin;
using RalteTec.WorkSpace.Plugin.Properties;
namespace RalteTec.WorkSpace
{
    partial class ImportMapStyle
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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportMapStyle));
            this.groupControl_Info = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_MapInfo = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_SystemLibrary = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_SRS = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Theme = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Label = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Common = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_Style = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_Path = new DevExpress.XtraEditors.ButtonEdit();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_LayerMapping = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_Custom = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ClassCode = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_PartName = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_AllName = new DevExpress.XtraEditors.CheckEdit();
            this.treeList_Layers = new DevExpress.XtraTreeList.TreeList();
            this.layerCol = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.styleCol = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.stylesCBEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.checkEdit_SelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl_Layers = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Info)).BeginInit();
            this.groupControl_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MapInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SystemLibrary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SRS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Theme.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Label.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Common.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Path.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_LayerMapping)).BeginInit();
            this.groupControl_LayerMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Custom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ClassCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PartName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AllName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Layers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesCBEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Layers)).BeginInit();
            this.groupControl_Layers.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl_Info
            // 
            resources.ApplyResources(this.groupControl_Info, "groupControl_Info");
            this.groupControl_Info.Controls.Add(this.checkEdit_MapInfo);
            this.groupControl_Info.Controls.Add(this.checkEdit_SystemLibrary);
            this.groupControl_Info.Controls.Add(this.checkEdit_SRS);
            this.groupControl_Info.Controls.Add(this.checkEdit_Theme);
            this.groupControl_Info.Controls.Add(this.checkEdit_Label);
            this.groupControl_Info.Controls.Add(this.checkEdit_Common);
            this.groupControl_Info.Name = "groupControl_Info";
            // 
            // checkEdit_MapInfo
            // 
            resources.ApplyResources(this.checkEdit_MapInfo, "checkEdit_MapInfo");
            this.checkEdit_MapInfo.Name = "checkEdit_MapInfo";
            this.checkEdit_MapInfo.Properties.AccessibleDescription = resources.GetString("checkEdit_MapInfo.Properties.AccessibleDescription");
            this.checkEdit_MapInfo.Properties.AccessibleName = resources.GetString("checkEdit_MapInfo.Properties.AccessibleName");
            this.checkEdit_MapInfo.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_MapInfo.Properties.AutoHeight")));
            this.checkEdit_MapInfo.Properties.AutoWidth = true;
            this.checkEdit_MapInfo.Properties.Caption = resources.GetString("checkEdit_MapInfo.Properties.Caption");
            this.checkEdit_MapInfo.Properties.DisplayValueChecked = resources.GetString("checkEdit_MapInfo.Properties.DisplayValueChecked");
            this.checkEdit_MapInfo.Properties.DisplayValueGrayed = resources.GetString("checkEdit_MapInfo.Properties.DisplayValueGrayed");
            this.checkEdit_MapInfo.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_MapInfo.Properties.DisplayValueUnchecked");
            // 
            // checkEdit_SystemLibrary
            // 
            resources.ApplyResources(this.checkEdit_SystemLibrary, "checkEdit_SystemLibrary");
            this.checkEdit_SystemLibrary.Name = "checkEdit_SystemLibrary";
            this.checkEdit_SystemLibrary.Properties.AccessibleDescription = resources.GetString("checkEdit_SystemLibrary.Properties.AccessibleDescription");
            this.checkEdit_SystemLibrary.Properties.AccessibleName = resources.GetString("checkEdit_SystemLibrary.Properties.AccessibleName");
            this.checkEdit_SystemLibrary.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_SystemLibrary.Properties.AutoHeight")));
            this.checkEdit_SystemLibrary.Properties.AutoWidth = true;
            this.checkEdit_SystemLibrary.Properties.Caption = resources.GetString("checkEdit_SystemLibrary.Properties.Caption");
            this.checkEdit_SystemLibrary.Properties.DisplayValueChecked = resources.GetString("checkEdit_SystemLibrary.Properties.DisplayValueChecked");
            this.checkEdit_SystemLibrary.Properties.DisplayValueGrayed = resources.GetString("checkEdit_SystemLibrary.Properties.DisplayValueGrayed");
            this.checkEdit_SystemLibrary.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_SystemLibrary.Properties.DisplayValueUnchecked");
            // 
            // checkEdit_SRS
            // 
            resources.ApplyResources(this.checkEdit_SRS, "checkEdit_SRS");
            this.checkEdit_SRS.Name = "checkEdit_SRS";
            this.checkEdit_SRS.Properties.AccessibleDescription = resources.GetString("checkEdit_SRS.Properties.AccessibleDescription");
            this.checkEdit_SRS.Properties.AccessibleName = resources.GetString("checkEdit_SRS.Properties.AccessibleName");
            this.checkEdit_SRS.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_SRS.Properties.AutoHeight")));
            this.checkEdit_SRS.Properties.AutoWidth = true;
            this.checkEdit_SRS.Properties.Caption = resources.GetString("checkEdit_SRS.Properties.Caption");
            this.checkEdit_SRS.Properties.DisplayValueChecked = resources.GetString("checkEdit_SRS.Properties.DisplayValueChecked");
            this.checkEdit_SRS.Properties.DisplayValueGrayed = resources.GetString("checkEdit_SRS.Properties.DisplayValueGrayed");
            this.checkEdit_SRS.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_SRS.Properties.DisplayValueUnchecked");
            // 
            // checkEdit_Theme
            // 
            resources.ApplyResources(this.checkEdit_Theme, "checkEdit_Theme");
            this.checkEdit_Theme.Name = "checkEdit_Theme";
            this.checkEdit_Theme.Properties.AccessibleDescription = resources.GetString("checkEdit_Theme.Properties.AccessibleDescription");
            this.checkEdit_Theme.Properties.AccessibleName = resources.GetString("checkEdit_Theme.Properties.AccessibleName");
            this.checkEdit_Theme.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Theme.Properties.AutoHeight")));
            this.checkEdit_Theme.Properties.AutoWidth = true;
            this.checkEdit_Theme.Properties.Caption = resources.GetString("checkEdit_Theme.Properties.Caption");
            this.checkEdit_Theme.Properties.DisplayValueChecked = resources.GetString("checkEdit_Theme.Properties.DisplayValueChecked");
            this.checkEdit_Theme.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Theme.Properties.DisplayValueGrayed");
            this.checkEdit_Theme.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Theme.Properties.DisplayValueUnchecked");
            // 
            // checkEdit_Label
            // 
            resources.ApplyResources(this.checkEdit_Label, "checkEdit_Label");
            this.checkEdit_Label.Name = "checkEdit_Label";
            this.checkEdit_Label.Properties.AccessibleDescription = resources.GetString("checkEdit_Label.Properties.AccessibleDescription");
            this.checkEdit_Label.Properties.AccessibleName = resources.GetString("checkEdit_Label.Properties.AccessibleName");
            this.checkEdit_Label.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Label.Properties.AutoHeight")));
            this.checkEdit_Label.Properties.AutoWidth = true;
            this.checkEdit_Label.Properties.Caption = resources.GetString("checkEdit_Label.Properties.Caption");
            this.checkEdit_Label.Properties.DisplayValueChecked = resources.GetString("checkEdit_Label.Properties.DisplayValueChecked");
            this.checkEdit_Label.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Label.Properties.DisplayValueGrayed");
            this.checkEdit_Label.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Label.Properties.DisplayValueUnchecked");
            // 
            // checkEdit_Common
            // 
            resources.ApplyResources(this.checkEdit_Common, "checkEdit_Common");
            this.checkEdit_Common.Name = "checkEdit_Common";
            this.checkEdit_Common.Properties.AccessibleDescription = resources.GetString("checkEdit_Common.Properties.AccessibleDescription");
            this.checkEdit_Common.Properties.AccessibleName = resources.GetString("checkEdit_Common.Properties.AccessibleName");
            this.checkEdit_Common.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Common.Properties.AutoHeight")));
            this.checkEdit_Common.Properties.AutoWidth = true;
            this.checkEdit_Common.Properties.Caption = resources.GetString("checkEdit_Common.Properties.Caption");
            this.checkEdit_Common.Properties.DisplayValueChecked = resources.GetString("checkEdit_Common.Properties.DisplayValueChecked");
            this.checkEdit_Common.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Common.Properties.DisplayValueGrayed");
            this.checkEdit_Common.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Common.Properties.DisplayValueUnchecked");
            // 
            // labelControl_Style
            // 
            resources.ApplyResources(this.labelControl_Style, "labelControl_Style");
            this.labelControl_Style.Name = "labelControl_Style";
            // 
            // buttonEdit_Path
            // 
            resources.ApplyResources(this.buttonEdit_Path, "buttonEdit_Path");
            this.buttonEdit_Path.Name = "buttonEdit_Path";
            this.buttonEdit_Path.Properties.AccessibleDescription = resources.GetString("buttonEdit_Path.Properties.AccessibleDescription");
            this.buttonEdit_Path.Properties.AccessibleName = resources.GetString("buttonEdit_Path.Properties.AccessibleName");
            this.buttonEdit_Path.Properties.AutoHeight = ((bool)(resources.GetObject("buttonEdit_Path.Properties.AutoHeight")));
            this.buttonEdit_Path.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Path.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonEdit_Path.Properties.Mask.AutoComplete")));
            this.buttonEdit_Path.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonEdit_Path.Properties.Mask.BeepOnError")));
            this.buttonEdit_Path.Properties.Mask.EditMask = resources.GetString("buttonEdit_Path.Properties.Mask.EditMask");
            this.buttonEdit_Path.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonEdit_Path.Properties.Mask.IgnoreMaskBlank")));
            this.buttonEdit_Path.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonEdit_Path.Properties.Mask.MaskType")));
            this.buttonEdit_Path.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonEdit_Path.Properties.Mask.PlaceHolder")));
            this.buttonEdit_Path.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonEdit_Path.Properties.Mask.SaveLiteral")));
            this.buttonEdit_Path.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonEdit_Path.Properties.Mask.ShowPlaceHolders")));
            this.buttonEdit_Path.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonEdit_Path.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonEdit_Path.Properties.NullValuePrompt = resources.GetString("buttonEdit_Path.Properties.NullValuePrompt");
            this.buttonEdit_Path.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonEdit_Path.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonEdit_Path.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_Path.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Path_ButtonClick);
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
            // groupControl_LayerMapping
            // 
            resources.ApplyResources(this.groupControl_LayerMapping, "groupControl_LayerMapping");
            this.groupControl_LayerMapping.Controls.Add(this.checkEdit_Custom);
            this.groupControl_LayerMapping.Controls.Add(this.checkEdit_ClassCode);
            this.groupControl_LayerMapping.Controls.Add(this.checkEdit_PartName);
            this.groupControl_LayerMapping.Controls.Add(this.checkEdit_AllName);
            this.groupControl_LayerMapping.Name = "groupControl_LayerMapping";
            // 
            // checkEdit_Custom
            // 
            resources.ApplyResources(this.checkEdit_Custom, "checkEdit_Custom");
            this.checkEdit_Custom.Name = "checkEdit_Custom";
            this.checkEdit_Custom.Properties.AccessibleDescription = resources.GetString("checkEdit_Custom.Properties.AccessibleDescription");
            this.checkEdit_Custom.Properties.AccessibleName = resources.GetString("checkEdit_Custom.Properties.AccessibleName");
            this.checkEdit_Custom.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Custom.Properties.AutoHeight")));
            this.checkEdit_Custom.Properties.AutoWidth = true;
            this.checkEdit_Custom.Properties.Caption = resources.GetString("checkEdit_Custom.Properties.Caption");
            this.checkEdit_Custom.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_Custom.Properties.DisplayValueChecked = resources.GetString("checkEdit_Custom.Properties.DisplayValueChecked");
            this.checkEdit_Custom.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Custom.Properties.DisplayValueGrayed");
            this.checkEdit_Custom.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Custom.Properties.DisplayValueUnchecked");
            this.checkEdit_Custom.CheckedChanged += new System.EventHandler(this.checkEdit_Custom_CheckedChanged);
            // 
            // checkEdit_ClassCode
            // 
            resources.ApplyResources(this.checkEdit_ClassCode, "checkEdit_ClassCode");
            this.checkEdit_ClassCode.Name = "checkEdit_ClassCode";
            this.checkEdit_ClassCode.Properties.AccessibleDescription = resources.GetString("checkEdit_ClassCode.Properties.AccessibleDescription");
            this.checkEdit_ClassCode.Properties.AccessibleName = resources.GetString("checkEdit_ClassCode.Properties.AccessibleName");
            this.checkEdit_ClassCode.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_ClassCode.Properties.AutoHeight")));
            this.checkEdit_ClassCode.Properties.AutoWidth = true;
            this.checkEdit_ClassCode.Properties.Caption = resources.GetString("checkEdit_ClassCode.Properties.Caption");
            this.checkEdit_ClassCode.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_ClassCode.Properties.DisplayValueChecked = resources.GetString("checkEdit_ClassCode.Properties.DisplayValueChecked");
            this.checkEdit_ClassCode.Properties.DisplayValueGrayed = resources.GetString("checkEdit_ClassCode.Properties.DisplayValueGrayed");
            this.checkEdit_ClassCode.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_ClassCode.Properties.DisplayValueUnchecked");
            this.checkEdit_ClassCode.CheckedChanged += new System.EventHandler(this.checkEdit_ClassCode_CheckedChanged);
            // 
            // checkEdit_PartName
            // 
            resources.ApplyResources(this.checkEdit_PartName, "checkEdit_PartName");
            this.checkEdit_PartName.Name = "checkEdit_PartName";
            this.checkEdit_PartName.Properties.AccessibleDescription = resources.GetString("checkEdit_PartName.Properties.AccessibleDescription");
            this.checkEdit_PartName.Properties.AccessibleName = resources.GetString("checkEdit_PartName.Properties.AccessibleName");
            this.checkEdit_PartName.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_PartName.Properties.AutoHeight")));
            this.checkEdit_PartName.Properties.AutoWidth = true;
            this.checkEdit_PartName.Properties.Caption = resources.GetString("checkEdit_PartName.Properties.Caption");
            this.checkEdit_PartName.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_PartName.Properties.DisplayValueChecked = resources.GetString("checkEdit_PartName.Properties.DisplayValueChecked");
            this.checkEdit_PartName.Properties.DisplayValueGrayed = resources.GetString("checkEdit_PartName.Properties.DisplayValueGrayed");
            this.checkEdit_PartName.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_PartName.Properties.DisplayValueUnchecked");
            this.checkEdit_PartName.CheckedChanged += new System.EventHandler(this.checkEdit_PartName_CheckedChanged);
            // 
            // checkEdit_AllName
            // 
            resources.ApplyResources(this.checkEdit_AllName, "checkEdit_AllName");
            this.checkEdit_AllName.Name = "checkEdit_AllName";
            this.checkEdit_AllName.Properties.AccessibleDescription = resources.GetString("checkEdit_AllName.Properties.AccessibleDescription");
            this.checkEdit_AllName.Properties.AccessibleName = resources.GetString("checkEdit_AllName.Properties.AccessibleName");
            this.checkEdit_AllName.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_AllName.Properties.AutoHeight")));
            this.checkEdit_AllName.Properties.AutoWidth = true;
            this.checkEdit_AllName.Properties.Caption = resources.GetString("checkEdit_AllName.Properties.Caption");
            this.checkEdit_AllName.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_AllName.Properties.DisplayValueChecked = resources.GetString("checkEdit_AllName.Properties.DisplayValueChecked");
            this.checkEdit_AllName.Properties.DisplayValueGrayed = resources.GetString("checkEdit_AllName.Properties.DisplayValueGrayed");
            this.checkEdit_AllName.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_AllName.Properties.DisplayValueUnchecked");
            this.checkEdit_AllName.CheckedChanged += new System.EventHandler(this.checkEdit_AllName_CheckedChanged);
            // 
            // treeList_Layers
            // 
            resources.ApplyResources(this.treeList_Layers, "treeList_Layers");
            this.treeList_Layers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.layerCol,
            this.styleCol});
            this.treeList_Layers.Name = "treeList_Layers";
            this.treeList_Layers.OptionsMenu.EnableColumnMenu = false;
            this.treeList_Layers.OptionsMenu.EnableFooterMenu = false;
            this.treeList_Layers.OptionsSelection.InvertSelection = true;
            this.treeList_Layers.OptionsView.ShowButtons = false;
            this.treeList_Layers.OptionsView.ShowCheckBoxes = true;
            this.treeList_Layers.OptionsView.ShowIndicator = false;
            this.treeList_Layers.OptionsView.ShowRoot = false;
            this.treeList_Layers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.stylesCBEdit});
            this.treeList_Layers.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_Layers_AfterCheckNode);
            this.treeList_Layers.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_Layers_FocusedNodeChanged);
            this.treeList_Layers.FocusedColumnChanged += new DevExpress.XtraTreeList.FocusedColumnChangedEventHandler(this.treeList_Layers_FocusedColumnChanged);
            // 
            // layerCol
            // 
            resources.ApplyResources(this.layerCol, "layerCol");
            this.layerCol.FieldName = "treeListColumn4";
            this.layerCol.Name = "layerCol";
            this.layerCol.OptionsColumn.AllowEdit = false;
            this.layerCol.OptionsColumn.AllowMove = false;
            this.layerCol.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.layerCol.OptionsColumn.AllowSort = false;
            this.layerCol.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // styleCol
            // 
            resources.ApplyResources(this.styleCol, "styleCol");
            this.styleCol.ColumnEdit = this.stylesCBEdit;
            this.styleCol.FieldName = "Style";
            this.styleCol.Name = "styleCol";
            this.styleCol.OptionsColumn.AllowMove = false;
            this.styleCol.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.styleCol.OptionsColumn.AllowSort = false;
            this.styleCol.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // stylesCBEdit
            // 
            resources.ApplyResources(this.stylesCBEdit, "stylesCBEdit");
            this.stylesCBEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("stylesCBEdit.Buttons"))))});
            this.stylesCBEdit.Name = "stylesCBEdit";
            this.stylesCBEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.stylesCBEdit.SelectedIndexChanged += new System.EventHandler(this.stylesCBEdit_SelectedIndexChanged);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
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
            // groupControl_Layers
            // 
            resources.ApplyResources(this.groupControl_Layers, "groupControl_Layers");
            this.groupControl_Layers.Controls.Add(this.treeList_Layers);
            this.groupControl_Layers.Controls.Add(this.checkEdit_SelectAll);
            this.groupControl_Layers.Name = "groupControl_Layers";
            // 
            // ImportMapStyle
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl_Layers);
            this.Controls.Add(this.groupControl_LayerMapping);
            this.Controls.Add(this.groupControl_Info);
            this.Controls.Add(this.labelControl_Style);
            this.Controls.Add(this.buttonEdit_Path);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportMapStyle";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Info)).EndInit();
            this.groupControl_Info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MapInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SystemLibrary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SRS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Theme.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Label.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Common.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Path.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_LayerMapping)).EndInit();
            this.groupControl_LayerMapping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Custom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ClassCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PartName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AllName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Layers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesCBEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Layers)).EndInit();
            this.groupControl_Layers.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl_Info;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SystemLibrary;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SRS;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Theme;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Label;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Common;
        private DevExpress.XtraEditors.LabelControl labelControl_Style;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Path;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.CheckEdit checkEdit_MapInfo;
        private DevExpress.XtraEditors.GroupControl groupControl_LayerMapping;
        private DevExpress.XtraEditors.CheckEdit checkEdit_AllName;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Custom;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PartName;
        private DevExpress.XtraTreeList.TreeList treeList_Layers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn layerCol;
        private DevExpress.XtraTreeList.Columns.TreeListColumn styleCol;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SelectAll;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox stylesCBEdit;
        public DevExpress.XtraEditors.CheckEdit checkEdit_ClassCode;
        private DevExpress.XtraEditors.GroupControl groupControl_Layers;

    }
}
