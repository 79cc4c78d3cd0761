namespace RalteTec.WorkSpace
{
    partial class NewDocumentForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewDocumentForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.buttonEdit_TemplatePath = new DevExpress.XtraEditors.ButtonEdit();
            this.checkEdit_LargeImage = new DevExpress.XtraEditors.CheckButton();
            this.treeList_Template = new DevExpress.XtraTreeList.TreeList();
            this.captionCol = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.checkEdit_MiddleImage = new DevExpress.XtraEditors.CheckButton();
            this.galleryControl = new DevExpress.XtraBars.Ribbon.GalleryControl();
            this.galleryControlClient1 = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
            this.checkEdit_SmallImage = new DevExpress.XtraEditors.CheckButton();
            this.comboBoxEdit_GDBPath = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_DataPath = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_SelectTemplate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_TemplatePath = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Setting = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Style = new DevExpress.XtraEditors.GroupControl();
            this.treelist_Layers = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.fieldEditItem = new DevExpress.XtraBars.BarButtonItem();
            this.groupControl_Option = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_Label = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Fields = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Common = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Theme = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Display = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_Postfix = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Map = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Prefix = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Prefix = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Postfix = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Map = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_NoLongerShow = new DevExpress.XtraEditors.CheckEdit();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_TemplatePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Template)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.galleryControl)).BeginInit();
            this.galleryControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_GDBPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Style)).BeginInit();
            this.groupControl_Style.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treelist_Layers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Option)).BeginInit();
            this.groupControl_Option.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Label.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Fields.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Common.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Theme.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Display.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Prefix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Postfix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Map.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_NoLongerShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.buttonEdit_TemplatePath);
            this.splitContainer1.Panel1.Controls.Add(this.checkEdit_LargeImage);
            this.splitContainer1.Panel1.Controls.Add(this.treeList_Template);
            this.splitContainer1.Panel1.Controls.Add(this.checkEdit_MiddleImage);
            this.splitContainer1.Panel1.Controls.Add(this.galleryControl);
            this.splitContainer1.Panel1.Controls.Add(this.checkEdit_SmallImage);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxEdit_GDBPath);
            this.splitContainer1.Panel1.Controls.Add(this.labelControl_DataPath);
            this.splitContainer1.Panel1.Controls.Add(this.labelControl_SelectTemplate);
            this.splitContainer1.Panel1.Controls.Add(this.labelControl_TemplatePath);
            this.splitContainer1.Panel1.Controls.Add(this.simpleButton_Setting);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupControl_Style);
            // 
            // buttonEdit_TemplatePath
            // 
            resources.ApplyResources(this.buttonEdit_TemplatePath, "buttonEdit_TemplatePath");
            this.buttonEdit_TemplatePath.Name = "buttonEdit_TemplatePath";
            this.buttonEdit_TemplatePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_TemplatePath.Properties.ReadOnly = true;
            this.buttonEdit_TemplatePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_TemplatePath_ButtonClick);
            this.buttonEdit_TemplatePath.EditValueChanged += new System.EventHandler(this.buttonEdit_TemplatePath_EditValueChanged);
            // 
            // checkEdit_LargeImage
            // 
            this.checkEdit_LargeImage.AllowFocus = false;
            resources.ApplyResources(this.checkEdit_LargeImage, "checkEdit_LargeImage");
            this.checkEdit_LargeImage.Checked = true;
            this.checkEdit_LargeImage.Image = global::RalteTec.WorkSpace.Plugin.Properties.Resources.Png_PreviewIcon_16;
            this.checkEdit_LargeImage.Name = "checkEdit_LargeImage";
            this.checkEdit_LargeImage.CheckedChanged += new System.EventHandler(this.checkEdit_LargeImage_CheckedChanged);
            // 
            // treeList_Template
            // 
            resources.ApplyResources(this.treeList_Template, "treeList_Template");
            this.treeList_Template.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.captionCol});
            this.treeList_Template.Name = "treeList_Template";
            this.treeList_Template.OptionsBehavior.Editable = false;
            this.treeList_Template.OptionsView.ShowColumns = false;
            this.treeList_Template.OptionsView.ShowHorzLines = false;
            this.treeList_Template.OptionsView.ShowIndicator = false;
            this.treeList_Template.OptionsView.ShowVertLines = false;
            this.treeList_Template.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_Template_FocusedNodeChanged);
            // 
            // captionCol
            // 
            resources.ApplyResources(this.captionCol, "captionCol");
            this.captionCol.FieldName = "captionCol";
            this.captionCol.Name = "captionCol";
            this.captionCol.OptionsColumn.AllowEdit = false;
            this.captionCol.OptionsColumn.AllowFocus = false;
            this.captionCol.OptionsColumn.AllowMove = false;
            this.captionCol.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.captionCol.OptionsColumn.AllowSort = false;
            this.captionCol.OptionsColumn.ReadOnly = true;
            this.captionCol.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // checkEdit_MiddleImage
            // 
            this.checkEdit_MiddleImage.AllowFocus = false;
            resources.ApplyResources(this.checkEdit_MiddleImage, "checkEdit_MiddleImage");
            this.checkEdit_MiddleImage.Image = global::RalteTec.WorkSpace.Plugin.Properties.Resources.Png_BigIcon_16;
            this.checkEdit_MiddleImage.Name = "checkEdit_MiddleImage";
            this.checkEdit_MiddleImage.CheckedChanged += new System.EventHandler(this.checkEdit_MiddleImage_CheckedChanged);
            // 
            // galleryControl
            // 
            resources.ApplyResources(this.galleryControl, "galleryControl");
            this.galleryControl.Controls.Add(this.galleryControlClient1);
            this.galleryControl.DesignGalleryGroupIndex = 0;
            this.galleryControl.DesignGalleryItemIndex = 0;
            this.galleryControl.Gallery.AllowFilter = false;
            this.galleryControl.Gallery.AllowMarqueeSelection = true;
            this.galleryControl.Gallery.ClearSelectionOnClickEmptySpace = true;
            this.galleryControl.Gallery.ImageSize = new System.Drawing.Size(160, 128);
            this.galleryControl.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleCheck;
            this.galleryControl.Gallery.ItemImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.ZoomInside;
            this.galleryControl.Gallery.ScrollMode = DevExpress.XtraBars.Ribbon.Gallery.GalleryScrollMode.Smooth;
            this.galleryControl.Gallery.ScrollSpeed = 0.75F;
            this.galleryControl.Gallery.ShowItemText = true;
            this.galleryControl.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Auto;
            this.galleryControl.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.galleryControl_Gallery_ItemClick);
            this.galleryControl.Gallery.ItemDoubleClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.galleryControl_Gallery_ItemDoubleClick);
            this.galleryControl.Name = "galleryControl";
            // 
            // galleryControlClient1
            // 
            this.galleryControlClient1.GalleryControl = this.galleryControl;
            resources.ApplyResources(this.galleryControlClient1, "galleryControlClient1");
            // 
            // checkEdit_SmallImage
            // 
            this.checkEdit_SmallImage.AllowFocus = false;
            resources.ApplyResources(this.checkEdit_SmallImage, "checkEdit_SmallImage");
            this.checkEdit_SmallImage.Image = global::RalteTec.WorkSpace.Plugin.Properties.Resources.Png_SmallIcon_16;
            this.checkEdit_SmallImage.Name = "checkEdit_SmallImage";
            this.checkEdit_SmallImage.CheckedChanged += new System.EventHandler(this.checkEdit_SmallImage_CheckedChanged);
            // 
            // comboBoxEdit_GDBPath
            // 
            resources.ApplyResources(this.comboBoxEdit_GDBPath, "comboBoxEdit_GDBPath");
            this.comboBoxEdit_GDBPath.Name = "comboBoxEdit_GDBPath";
            this.comboBoxEdit_GDBPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_GDBPath.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.comboBoxEdit_GDBPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboBoxEdit_GDBPath_ButtonClick);
            // 
            // labelControl_DataPath
            // 
            resources.ApplyResources(this.labelControl_DataPath, "labelControl_DataPath");
            this.labelControl_DataPath.Name = "labelControl_DataPath";
            // 
            // labelControl_SelectTemplate
            // 
            resources.ApplyResources(this.labelControl_SelectTemplate, "labelControl_SelectTemplate");
            this.labelControl_SelectTemplate.Name = "labelControl_SelectTemplate";
            // 
            // labelControl_TemplatePath
            // 
            resources.ApplyResources(this.labelControl_TemplatePath, "labelControl_TemplatePath");
            this.labelControl_TemplatePath.Name = "labelControl_TemplatePath";
            // 
            // simpleButton_Setting
            // 
            resources.ApplyResources(this.simpleButton_Setting, "simpleButton_Setting");
            this.simpleButton_Setting.Name = "simpleButton_Setting";
            this.simpleButton_Setting.Click += new System.EventHandler(this.simpleButton_Setting_Click);
            // 
            // groupControl_Style
            // 
            resources.ApplyResources(this.groupControl_Style, "groupControl_Style");
            this.groupControl_Style.Controls.Add(this.treelist_Layers);
            this.groupControl_Style.Controls.Add(this.groupControl_Option);
            this.groupControl_Style.Controls.Add(this.labelControl_Postfix);
            this.groupControl_Style.Controls.Add(this.labelControl_Map);
            this.groupControl_Style.Controls.Add(this.labelControl_Prefix);
            this.groupControl_Style.Controls.Add(this.textEdit_Prefix);
            this.groupControl_Style.Controls.Add(this.textEdit_Postfix);
            this.groupControl_Style.Controls.Add(this.textEdit_Map);
            this.groupControl_Style.Name = "groupControl_Style";
            // 
            // treelist_Layers
            // 
            resources.ApplyResources(this.treelist_Layers, "treelist_Layers");
            this.treelist_Layers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn4});
            this.treelist_Layers.MenuManager = this.barManager1;
            this.treelist_Layers.Name = "treelist_Layers";
            this.treelist_Layers.OptionsBehavior.Editable = false;
            this.treelist_Layers.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treelist_Layers.OptionsSelection.InvertSelection = true;
            this.treelist_Layers.OptionsView.ShowButtons = false;
            this.treelist_Layers.OptionsView.ShowCheckBoxes = true;
            this.treelist_Layers.OptionsView.ShowColumns = false;
            this.treelist_Layers.OptionsView.ShowHorzLines = false;
            this.treelist_Layers.OptionsView.ShowIndicator = false;
            this.treelist_Layers.OptionsView.ShowRoot = false;
            this.treelist_Layers.OptionsView.ShowVertLines = false;
            this.treelist_Layers.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treelist_Layers_MouseDoubleClick);
            this.treelist_Layers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treelist_Layers_MouseDown);
            this.treelist_Layers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treelist_Layers_MouseUp);
            // 
            // treeListColumn4
            // 
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "treeListColumn4";
            this.treeListColumn4.Name = "treeListColumn4";
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.DockingEnabled = false;
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.fieldEditItem});
            this.barManager1.MaxItemId = 1;
            // 
            // fieldEditItem
            // 
            resources.ApplyResources(this.fieldEditItem, "fieldEditItem");
            this.fieldEditItem.Id = 0;
            this.fieldEditItem.Name = "fieldEditItem";
            this.fieldEditItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.fieldEditItem_ItemClick);
            // 
            // groupControl_Option
            // 
            resources.ApplyResources(this.groupControl_Option, "groupControl_Option");
            this.groupControl_Option.Controls.Add(this.checkEdit_Label);
            this.groupControl_Option.Controls.Add(this.checkEdit_Fields);
            this.groupControl_Option.Controls.Add(this.checkEdit_Common);
            this.groupControl_Option.Controls.Add(this.checkEdit_Theme);
            this.groupControl_Option.Controls.Add(this.checkEdit_Display);
            this.groupControl_Option.Name = "groupControl_Option";
            // 
            // checkEdit_Label
            // 
            resources.ApplyResources(this.checkEdit_Label, "checkEdit_Label");
            this.checkEdit_Label.Name = "checkEdit_Label";
            this.checkEdit_Label.Properties.AutoWidth = true;
            this.checkEdit_Label.Properties.Caption = resources.GetString("checkEdit_Label.Properties.Caption");
            // 
            // checkEdit_Fields
            // 
            resources.ApplyResources(this.checkEdit_Fields, "checkEdit_Fields");
            this.checkEdit_Fields.Name = "checkEdit_Fields";
            this.checkEdit_Fields.Properties.AutoWidth = true;
            this.checkEdit_Fields.Properties.Caption = resources.GetString("checkEdit_Fields.Properties.Caption");
            // 
            // checkEdit_Common
            // 
            resources.ApplyResources(this.checkEdit_Common, "checkEdit_Common");
            this.checkEdit_Common.Name = "checkEdit_Common";
            this.checkEdit_Common.Properties.AutoWidth = true;
            this.checkEdit_Common.Properties.Caption = resources.GetString("checkEdit_Common.Properties.Caption");
            // 
            // checkEdit_Theme
            // 
            resources.ApplyResources(this.checkEdit_Theme, "checkEdit_Theme");
            this.checkEdit_Theme.Name = "checkEdit_Theme";
            this.checkEdit_Theme.Properties.AutoWidth = true;
            this.checkEdit_Theme.Properties.Caption = resources.GetString("checkEdit_Theme.Properties.Caption");
            // 
            // checkEdit_Display
            // 
            resources.ApplyResources(this.checkEdit_Display, "checkEdit_Display");
            this.checkEdit_Display.Name = "checkEdit_Display";
            this.checkEdit_Display.Properties.AutoWidth = true;
            this.checkEdit_Display.Properties.Caption = resources.GetString("checkEdit_Display.Properties.Caption");
            // 
            // labelControl_Postfix
            // 
            resources.ApplyResources(this.labelControl_Postfix, "labelControl_Postfix");
            this.labelControl_Postfix.Name = "labelControl_Postfix";
            // 
            // labelControl_Map
            // 
            resources.ApplyResources(this.labelControl_Map, "labelControl_Map");
            this.labelControl_Map.Name = "labelControl_Map";
            // 
            // labelControl_Prefix
            // 
            resources.ApplyResources(this.labelControl_Prefix, "labelControl_Prefix");
            this.labelControl_Prefix.Name = "labelControl_Prefix";
            // 
            // textEdit_Prefix
            // 
            resources.ApplyResources(this.textEdit_Prefix, "textEdit_Prefix");
            this.textEdit_Prefix.Name = "textEdit_Prefix";
            // 
            // textEdit_Postfix
            // 
            resources.ApplyResources(this.textEdit_Postfix, "textEdit_Postfix");
            this.textEdit_Postfix.Name = "textEdit_Postfix";
            // 
            // textEdit_Map
            // 
            resources.ApplyResources(this.textEdit_Map, "textEdit_Map");
            this.textEdit_Map.Name = "textEdit_Map";
            this.textEdit_Map.Properties.ReadOnly = true;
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
            // checkEdit_NoLongerShow
            // 
            resources.ApplyResources(this.checkEdit_NoLongerShow, "checkEdit_NoLongerShow");
            this.checkEdit_NoLongerShow.Name = "checkEdit_NoLongerShow";
            this.checkEdit_NoLongerShow.Properties.AutoWidth = true;
            this.checkEdit_NoLongerShow.Properties.Caption = resources.GetString("checkEdit_NoLongerShow.Properties.Caption");
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.fieldEditItem)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // NewDocumentForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.checkEdit_NoLongerShow);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewDocumentForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewDocumentForm_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_TemplatePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Template)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.galleryControl)).EndInit();
            this.galleryControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_GDBPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Style)).EndInit();
            this.groupControl_Style.ResumeLayout(false);
            this.groupControl_Style.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treelist_Layers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Option)).EndInit();
            this.groupControl_Option.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Label.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Fields.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Common.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Theme.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Display.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Prefix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Postfix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Map.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_NoLongerShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList treeList_Template;
        private DevExpress.XtraBars.Ribbon.GalleryControl galleryControl;
        private DevExpress.XtraBars.Ribbon.GalleryControlClient galleryControlClient1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_GDBPath;
        private DevExpress.XtraEditors.LabelControl labelControl_DataPath;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Setting;
        private DevExpress.XtraEditors.LabelControl labelControl_SelectTemplate;
        private DevExpress.XtraEditors.LabelControl labelControl_TemplatePath;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn captionCol;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_TemplatePath;
        private DevExpress.XtraEditors.CheckEdit checkEdit_NoLongerShow;
        private DevExpress.XtraEditors.CheckButton checkEdit_SmallImage;
        private DevExpress.XtraEditors.CheckButton checkEdit_MiddleImage;
        private DevExpress.XtraEditors.CheckButton checkEdit_LargeImage;
        private DevExpress.XtraEditors.LabelControl labelControl_Postfix;
        private DevExpress.XtraEditors.TextEdit textEdit_Postfix;
        private DevExpress.XtraEditors.TextEdit textEdit_Prefix;
        private DevExpress.XtraEditors.LabelControl labelControl_Prefix;
        private DevExpress.XtraEditors.TextEdit textEdit_Map;
        private DevExpress.XtraEditors.LabelControl labelControl_Map;
        private DevExpress.XtraEditors.GroupControl groupControl_Option;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Label;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Fields;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Common;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Theme;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Display;
        private DevExpress.XtraEditors.GroupControl groupControl_Style;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraTreeList.TreeList treelist_Layers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem fieldEditItem;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
    }
}
