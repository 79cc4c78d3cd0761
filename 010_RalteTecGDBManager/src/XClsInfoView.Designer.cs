namespace RalteTec.GDBManager
{
    partial class XClsInfoView
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XClsInfoView));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode4 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode5 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode6 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode7 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode8 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode9 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode10 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridView_Fields = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_FldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_FldType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_FldLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView_NetIngredient = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_NetIngredientName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NetIngredientType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_NetWeight = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_NetWeightName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NetWeightType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NetWeightDType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NetWeightLen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_NetWeightFld = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_NetWeightFldCls = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NetWeightFldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_NetEspecialFld = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_NetEspecialFldCls = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NetEspecialFldEnable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NetEspecialFldRequire = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NetEspecialFldFlow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_RdsInRcat = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_RdsInRcatName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_RdsInRcatType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_RdsInRcatUTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_RdsInRcatCTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_RdsBand = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_RdsBandMin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_RdsBandMax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_RdsBandAvg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_RdsBandStd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_MapsetLayer = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_MSLayerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_MSLayerNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_MSLayerURL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_UnComData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_UnComDataName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_UnComDataNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_UnComDataData = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView_MapsetMapsheet = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_MSMapsheetName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_MSMapsheetNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_MSMapsheetXMin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_MSMapsheetYMin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_MSMapsheetXMax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_MSMapsheetYMax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_BaseInfo = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl_OtherInfo = new DevExpress.XtraEditors.GroupControl();
            this.splitterControl2 = new DevExpress.XtraEditors.SplitterControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.groupControl_Range = new DevExpress.XtraEditors.GroupControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit_DataImage = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.groupControl_BasInfo = new DevExpress.XtraEditors.GroupControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_ClsID = new DevExpress.XtraEditors.TextEdit();
            this.contextMenuStrip_Blank = new System.Windows.Forms.ContextMenuStrip();
            this.pictureEdit_Icon = new DevExpress.XtraEditors.PictureEdit();
            this.textEdit_ClsName = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ClsType = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPage_GraghAndAtt = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Metadata = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl_MetadataEdit = new DevExpress.XtraEditors.PanelControl();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.panelControl_MDAnnex = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_MDAnnexLoad = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_MDAnnexClear = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_MDThumbnail = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.pictureEdit_MDAnnex = new DevExpress.XtraEditors.PictureEdit();
            this.propertyGridControl_MetadataEdit = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemImageComboBox_AddType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemImageComboBox_SaveType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.panelControl_Notes = new DevExpress.XtraEditors.PanelControl();
            this.notePanel_Metadata = new DevExpress.Utils.Frames.NotePanelEx();
            this.labelControl_Metadata = new DevExpress.XtraEditors.LabelControl();
            this.webBrowser_Metadata = new System.Windows.Forms.WebBrowser();
            this.standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Metadata = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit_MSDisplayMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_GraphAndAtt = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Graph = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Att = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEdit_Back = new DevExpress.XtraEditors.ButtonEdit();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_BaseInfoEx = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_GraghAndAttEx = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_MetadataEx = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_MapsetDsp = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_TableDsp = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_DataDsp = new DevExpress.XtraEditors.CheckEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.bar_Metadata = new DevExpress.XtraBars.Bar();
            this.barButtonItem_MDSynch = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_MDEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_MDValidate = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_MDImport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_MDExport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_MDSave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_MDCancel = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection();
            this.barButtonItem_MDExportRalteTec = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_MDExportFGDC = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Fields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_NetIngredient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_NetWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_NetWeightFld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_NetEspecialFld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_RdsInRcat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_RdsBand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_MapsetLayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_UnComData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_MapsetMapsheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage_BaseInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_OtherInfo)).BeginInit();
            this.groupControl_OtherInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Range)).BeginInit();
            this.groupControl_Range.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_DataImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_BasInfo)).BeginInit();
            this.groupControl_BasInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ClsID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Icon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ClsName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ClsType.Properties)).BeginInit();
            this.xtraTabPage_GraghAndAtt.SuspendLayout();
            this.xtraTabPage_Metadata.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_MetadataEdit)).BeginInit();
            this.panelControl_MetadataEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_MDAnnex)).BeginInit();
            this.panelControl_MDAnnex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_MDAnnex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl_MetadataEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_AddType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_SaveType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Notes)).BeginInit();
            this.panelControl_Notes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Metadata)).BeginInit();
            this.panelControl_Metadata.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MSDisplayMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_GraphAndAtt)).BeginInit();
            this.panelControl_GraphAndAtt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Graph.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Att.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Back.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_MapsetDsp)).BeginInit();
            this.panelControl_MapsetDsp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TableDsp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DataDsp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Name = "splitContainerControl1";
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 325;
            // 
            // gridView_Fields
            // 
            this.gridView_Fields.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridView_Fields.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_FldName,
            this.gridColumn_FldType,
            this.gridColumn_FldLength});
            this.gridView_Fields.DetailHeight = 320;
            this.gridView_Fields.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView_Fields.GridControl = this.gridControl1;
            this.gridView_Fields.IndicatorWidth = 34;
            this.gridView_Fields.Name = "gridView_Fields";
            this.gridView_Fields.OptionsBehavior.Editable = false;
            this.gridView_Fields.OptionsCustomization.AllowFilter = false;
            this.gridView_Fields.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_Fields.OptionsLayout.Columns.StoreAllOptions = true;
            this.gridView_Fields.OptionsMenu.EnableColumnMenu = false;
            this.gridView_Fields.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_Fields.OptionsView.ShowGroupPanel = false;
            this.gridView_Fields.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            // 
            // gridColumn_FldName
            // 
            resources.ApplyResources(this.gridColumn_FldName, "gridColumn_FldName");
            this.gridColumn_FldName.FieldName = "Name";
            this.gridColumn_FldName.Name = "gridColumn_FldName";
            this.gridColumn_FldName.OptionsColumn.AllowFocus = false;
            // 
            // gridColumn_FldType
            // 
            resources.ApplyResources(this.gridColumn_FldType, "gridColumn_FldType");
            this.gridColumn_FldType.FieldName = "Type";
            this.gridColumn_FldType.Name = "gridColumn_FldType";
            this.gridColumn_FldType.OptionsColumn.AllowFocus = false;
            // 
            // gridColumn_FldLength
            // 
            resources.ApplyResources(this.gridColumn_FldLength, "gridColumn_FldLength");
            this.gridColumn_FldLength.FieldName = "Length";
            this.gridColumn_FldLength.Name = "gridColumn_FldLength";
            this.gridColumn_FldLength.OptionsColumn.AllowFocus = false;
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            gridLevelNode1.LevelTemplate = this.gridView_Fields;
            gridLevelNode1.RelationName = "Level1";
            gridLevelNode2.LevelTemplate = this.gridView_NetIngredient;
            gridLevelNode2.RelationName = "Level2";
            gridLevelNode4.LevelTemplate = this.gridView_NetWeightFld;
            gridLevelNode4.RelationName = "Level4";
            gridLevelNode3.LevelTemplate = this.gridView_NetWeight;
            gridLevelNode3.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode4});
            gridLevelNode3.RelationName = "Level3";
            gridLevelNode5.LevelTemplate = this.gridView_NetEspecialFld;
            gridLevelNode5.RelationName = "Level5";
            gridLevelNode6.LevelTemplate = this.gridView_RdsInRcat;
            gridLevelNode6.RelationName = "Level6";
            gridLevelNode7.LevelTemplate = this.gridView_RdsBand;
            gridLevelNode7.RelationName = "Level7";
            gridLevelNode9.LevelTemplate = this.gridView_UnComData;
            gridLevelNode9.RelationName = "Level9";
            gridLevelNode8.LevelTemplate = this.gridView_MapsetLayer;
            gridLevelNode8.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode9});
            gridLevelNode8.RelationName = "Level8";
            gridLevelNode10.LevelTemplate = this.gridView_MapsetMapsheet;
            gridLevelNode10.RelationName = "Level10";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2,
            gridLevelNode3,
            gridLevelNode5,
            gridLevelNode6,
            gridLevelNode7,
            gridLevelNode8,
            gridLevelNode10});
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_NetIngredient,
            this.gridView_NetWeight,
            this.gridView_NetWeightFld,
            this.gridView_NetEspecialFld,
            this.gridView_RdsInRcat,
            this.gridView_RdsBand,
            this.gridView_MapsetLayer,
            this.gridView_UnComData,
            this.gridView_MapsetMapsheet,
            this.gridView1,
            this.gridView_Fields});
            // 
            // gridView_NetIngredient
            // 
            this.gridView_NetIngredient.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridView_NetIngredient.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_NetIngredientName,
            this.gridColumn_NetIngredientType});
            this.gridView_NetIngredient.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView_NetIngredient.GridControl = this.gridControl1;
            this.gridView_NetIngredient.IndicatorWidth = 34;
            this.gridView_NetIngredient.Name = "gridView_NetIngredient";
            this.gridView_NetIngredient.OptionsBehavior.Editable = false;
            this.gridView_NetIngredient.OptionsCustomization.AllowFilter = false;
            this.gridView_NetIngredient.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_NetIngredient.OptionsMenu.EnableColumnMenu = false;
            this.gridView_NetIngredient.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_NetIngredient.OptionsView.ShowGroupPanel = false;
            this.gridView_NetIngredient.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            // 
            // gridColumn_NetIngredientName
            // 
            resources.ApplyResources(this.gridColumn_NetIngredientName, "gridColumn_NetIngredientName");
            this.gridColumn_NetIngredientName.FieldName = "Name";
            this.gridColumn_NetIngredientName.Name = "gridColumn_NetIngredientName";
            // 
            // gridColumn_NetIngredientType
            // 
            resources.ApplyResources(this.gridColumn_NetIngredientType, "gridColumn_NetIngredientType");
            this.gridColumn_NetIngredientType.FieldName = "Type";
            this.gridColumn_NetIngredientType.Name = "gridColumn_NetIngredientType";
            // 
            // gridView_NetWeight
            // 
            this.gridView_NetWeight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridView_NetWeight.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_NetWeightName,
            this.gridColumn_NetWeightType,
            this.gridColumn_NetWeightDType,
            this.gridColumn_NetWeightLen});
            this.gridView_NetWeight.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView_NetWeight.GridControl = this.gridControl1;
            resources.ApplyResources(this.gridView_NetWeight, "gridView_NetWeight");
            this.gridView_NetWeight.IndicatorWidth = 34;
            this.gridView_NetWeight.Name = "gridView_NetWeight";
            this.gridView_NetWeight.OptionsBehavior.Editable = false;
            this.gridView_NetWeight.OptionsCustomization.AllowFilter = false;
            this.gridView_NetWeight.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_NetWeight.OptionsDetail.ShowDetailTabs = false;
            this.gridView_NetWeight.OptionsMenu.EnableColumnMenu = false;
            this.gridView_NetWeight.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_NetWeight.OptionsView.ShowGroupPanel = false;
            this.gridView_NetWeight.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            // 
            // gridColumn_NetWeightName
            // 
            resources.ApplyResources(this.gridColumn_NetWeightName, "gridColumn_NetWeightName");
            this.gridColumn_NetWeightName.FieldName = "Name";
            this.gridColumn_NetWeightName.Name = "gridColumn_NetWeightName";
            // 
            // gridColumn_NetWeightType
            // 
            resources.ApplyResources(this.gridColumn_NetWeightType, "gridColumn_NetWeightType");
            this.gridColumn_NetWeightType.FieldName = "Type";
            this.gridColumn_NetWeightType.Name = "gridColumn_NetWeightType";
            // 
            // gridColumn_NetWeightDType
            // 
            resources.ApplyResources(this.gridColumn_NetWeightDType, "gridColumn_NetWeightDType");
            this.gridColumn_NetWeightDType.FieldName = "DataType";
            this.gridColumn_NetWeightDType.Name = "gridColumn_NetWeightDType";
            // 
            // gridColumn_NetWeightLen
            // 
            this.gridColumn_NetWeightLen.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_NetWeightLen.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_NetWeightLen, "gridColumn_NetWeightLen");
            this.gridColumn_NetWeightLen.FieldName = "Length";
            this.gridColumn_NetWeightLen.Name = "gridColumn_NetWeightLen";
            // 
            // gridView_NetWeightFld
            // 
            this.gridView_NetWeightFld.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridView_NetWeightFld.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_NetWeightFldCls,
            this.gridColumn_NetWeightFldName});
            this.gridView_NetWeightFld.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView_NetWeightFld.GridControl = this.gridControl1;
            this.gridView_NetWeightFld.Name = "gridView_NetWeightFld";
            this.gridView_NetWeightFld.OptionsBehavior.Editable = false;
            this.gridView_NetWeightFld.OptionsCustomization.AllowFilter = false;
            this.gridView_NetWeightFld.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_NetWeightFld.OptionsMenu.EnableColumnMenu = false;
            this.gridView_NetWeightFld.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_NetWeightFld.OptionsView.ShowGroupPanel = false;
            this.gridView_NetWeightFld.OptionsView.ShowIndicator = false;
            // 
            // gridColumn_NetWeightFldCls
            // 
            resources.ApplyResources(this.gridColumn_NetWeightFldCls, "gridColumn_NetWeightFldCls");
            this.gridColumn_NetWeightFldCls.FieldName = "Class";
            this.gridColumn_NetWeightFldCls.Name = "gridColumn_NetWeightFldCls";
            // 
            // gridColumn_NetWeightFldName
            // 
            resources.ApplyResources(this.gridColumn_NetWeightFldName, "gridColumn_NetWeightFldName");
            this.gridColumn_NetWeightFldName.FieldName = "FldName";
            this.gridColumn_NetWeightFldName.Name = "gridColumn_NetWeightFldName";
            // 
            // gridView_NetEspecialFld
            // 
            this.gridView_NetEspecialFld.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridView_NetEspecialFld.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_NetEspecialFldCls,
            this.gridColumn_NetEspecialFldEnable,
            this.gridColumn_NetEspecialFldRequire,
            this.gridColumn_NetEspecialFldFlow});
            this.gridView_NetEspecialFld.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView_NetEspecialFld.GridControl = this.gridControl1;
            this.gridView_NetEspecialFld.Name = "gridView_NetEspecialFld";
            this.gridView_NetEspecialFld.OptionsBehavior.Editable = false;
            this.gridView_NetEspecialFld.OptionsCustomization.AllowFilter = false;
            this.gridView_NetEspecialFld.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_NetEspecialFld.OptionsMenu.EnableColumnMenu = false;
            this.gridView_NetEspecialFld.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_NetEspecialFld.OptionsView.ShowGroupPanel = false;
            this.gridView_NetEspecialFld.OptionsView.ShowIndicator = false;
            // 
            // gridColumn_NetEspecialFldCls
            // 
            resources.ApplyResources(this.gridColumn_NetEspecialFldCls, "gridColumn_NetEspecialFldCls");
            this.gridColumn_NetEspecialFldCls.FieldName = "Class";
            this.gridColumn_NetEspecialFldCls.Name = "gridColumn_NetEspecialFldCls";
            // 
            // gridColumn_NetEspecialFldEnable
            // 
            resources.ApplyResources(this.gridColumn_NetEspecialFldEnable, "gridColumn_NetEspecialFldEnable");
            this.gridColumn_NetEspecialFldEnable.FieldName = "Enable";
            this.gridColumn_NetEspecialFldEnable.Name = "gridColumn_NetEspecialFldEnable";
            // 
            // gridColumn_NetEspecialFldRequire
            // 
            resources.ApplyResources(this.gridColumn_NetEspecialFldRequire, "gridColumn_NetEspecialFldRequire");
            this.gridColumn_NetEspecialFldRequire.FieldName = "Demand";
            this.gridColumn_NetEspecialFldRequire.Name = "gridColumn_NetEspecialFldRequire";
            // 
            // gridColumn_NetEspecialFldFlow
            // 
            resources.ApplyResources(this.gridColumn_NetEspecialFldFlow, "gridColumn_NetEspecialFldFlow");
            this.gridColumn_NetEspecialFldFlow.FieldName = "Flow";
            this.gridColumn_NetEspecialFldFlow.Name = "gridColumn_NetEspecialFldFlow";
            // 
            // gridView_RdsInRcat
            // 
            this.gridView_RdsInRcat.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridView_RdsInRcat.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_RdsInRcatName,
            this.gridColumn_RdsInRcatType,
            this.gridColumn_RdsInRcatUTime,
            this.gridColumn_RdsInRcatCTime});
            this.gridView_RdsInRcat.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView_RdsInRcat.GridControl = this.gridControl1;
            this.gridView_RdsInRcat.IndicatorWidth = 34;
            this.gridView_RdsInRcat.Name = "gridView_RdsInRcat";
            this.gridView_RdsInRcat.OptionsBehavior.Editable = false;
            this.gridView_RdsInRcat.OptionsCustomization.AllowFilter = false;
            this.gridView_RdsInRcat.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_RdsInRcat.OptionsMenu.EnableColumnMenu = false;
            this.gridView_RdsInRcat.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_RdsInRcat.OptionsView.ShowGroupPanel = false;
            this.gridView_RdsInRcat.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            // 
            // gridColumn_RdsInRcatName
            // 
            resources.ApplyResources(this.gridColumn_RdsInRcatName, "gridColumn_RdsInRcatName");
            this.gridColumn_RdsInRcatName.FieldName = "Name";
            this.gridColumn_RdsInRcatName.Name = "gridColumn_RdsInRcatName";
            // 
            // gridColumn_RdsInRcatType
            // 
            resources.ApplyResources(this.gridColumn_RdsInRcatType, "gridColumn_RdsInRcatType");
            this.gridColumn_RdsInRcatType.FieldName = "Type";
            this.gridColumn_RdsInRcatType.Name = "gridColumn_RdsInRcatType";
            // 
            // gridColumn_RdsInRcatUTime
            // 
            resources.ApplyResources(this.gridColumn_RdsInRcatUTime, "gridColumn_RdsInRcatUTime");
            this.gridColumn_RdsInRcatUTime.FieldName = "ModifyTime";
            this.gridColumn_RdsInRcatUTime.Name = "gridColumn_RdsInRcatUTime";
            // 
            // gridColumn_RdsInRcatCTime
            // 
            resources.ApplyResources(this.gridColumn_RdsInRcatCTime, "gridColumn_RdsInRcatCTime");
            this.gridColumn_RdsInRcatCTime.FieldName = "CreateTime";
            this.gridColumn_RdsInRcatCTime.Name = "gridColumn_RdsInRcatCTime";
            // 
            // gridView_RdsBand
            // 
            this.gridView_RdsBand.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridView_RdsBand.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_RdsBandMin,
            this.gridColumn_RdsBandMax,
            this.gridColumn_RdsBandAvg,
            this.gridColumn_RdsBandStd});
            this.gridView_RdsBand.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView_RdsBand.GridControl = this.gridControl1;
            this.gridView_RdsBand.IndicatorWidth = 52;
            this.gridView_RdsBand.Name = "gridView_RdsBand";
            this.gridView_RdsBand.OptionsBehavior.Editable = false;
            this.gridView_RdsBand.OptionsCustomization.AllowFilter = false;
            this.gridView_RdsBand.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_RdsBand.OptionsMenu.EnableColumnMenu = false;
            this.gridView_RdsBand.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_RdsBand.OptionsView.ShowGroupPanel = false;
            this.gridView_RdsBand.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView7_CustomDrawRowIndicator);
            // 
            // gridColumn_RdsBandMin
            // 
            this.gridColumn_RdsBandMin.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_RdsBandMin.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_RdsBandMin, "gridColumn_RdsBandMin");
            this.gridColumn_RdsBandMin.FieldName = "Min";
            this.gridColumn_RdsBandMin.Name = "gridColumn_RdsBandMin";
            // 
            // gridColumn_RdsBandMax
            // 
            this.gridColumn_RdsBandMax.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_RdsBandMax.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_RdsBandMax, "gridColumn_RdsBandMax");
            this.gridColumn_RdsBandMax.FieldName = "Max";
            this.gridColumn_RdsBandMax.Name = "gridColumn_RdsBandMax";
            // 
            // gridColumn_RdsBandAvg
            // 
            this.gridColumn_RdsBandAvg.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_RdsBandAvg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_RdsBandAvg, "gridColumn_RdsBandAvg");
            this.gridColumn_RdsBandAvg.FieldName = "Mean";
            this.gridColumn_RdsBandAvg.Name = "gridColumn_RdsBandAvg";
            // 
            // gridColumn_RdsBandStd
            // 
            this.gridColumn_RdsBandStd.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_RdsBandStd.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_RdsBandStd, "gridColumn_RdsBandStd");
            this.gridColumn_RdsBandStd.FieldName = "Std";
            this.gridColumn_RdsBandStd.Name = "gridColumn_RdsBandStd";
            // 
            // gridView_MapsetLayer
            // 
            this.gridView_MapsetLayer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridView_MapsetLayer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_MSLayerName,
            this.gridColumn_MSLayerNo,
            this.gridColumn_MSLayerURL});
            this.gridView_MapsetLayer.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView_MapsetLayer.GridControl = this.gridControl1;
            this.gridView_MapsetLayer.Name = "gridView_MapsetLayer";
            this.gridView_MapsetLayer.OptionsBehavior.Editable = false;
            this.gridView_MapsetLayer.OptionsCustomization.AllowFilter = false;
            this.gridView_MapsetLayer.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_MapsetLayer.OptionsDetail.ShowDetailTabs = false;
            this.gridView_MapsetLayer.OptionsMenu.EnableColumnMenu = false;
            this.gridView_MapsetLayer.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_MapsetLayer.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_MSLayerName
            // 
            resources.ApplyResources(this.gridColumn_MSLayerName, "gridColumn_MSLayerName");
            this.gridColumn_MSLayerName.FieldName = "Name";
            this.gridColumn_MSLayerName.Name = "gridColumn_MSLayerName";
            // 
            // gridColumn_MSLayerNo
            // 
            this.gridColumn_MSLayerNo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_MSLayerNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_MSLayerNo, "gridColumn_MSLayerNo");
            this.gridColumn_MSLayerNo.FieldName = "No.";
            this.gridColumn_MSLayerNo.Name = "gridColumn_MSLayerNo";
            // 
            // gridColumn_MSLayerURL
            // 
            resources.ApplyResources(this.gridColumn_MSLayerURL, "gridColumn_MSLayerURL");
            this.gridColumn_MSLayerURL.FieldName = "DataURL";
            this.gridColumn_MSLayerURL.Name = "gridColumn_MSLayerURL";
            // 
            // gridView_UnComData
            // 
            this.gridView_UnComData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridView_UnComData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_UnComDataName,
            this.gridColumn_UnComDataNo,
            this.gridColumn_UnComDataData});
            this.gridView_UnComData.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView_UnComData.GridControl = this.gridControl1;
            this.gridView_UnComData.Name = "gridView_UnComData";
            this.gridView_UnComData.OptionsBehavior.Editable = false;
            this.gridView_UnComData.OptionsCustomization.AllowFilter = false;
            this.gridView_UnComData.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_UnComData.OptionsMenu.EnableColumnMenu = false;
            this.gridView_UnComData.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_UnComData.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_UnComDataName
            // 
            resources.ApplyResources(this.gridColumn_UnComDataName, "gridColumn_UnComDataName");
            this.gridColumn_UnComDataName.FieldName = "MapsheetName";
            this.gridColumn_UnComDataName.Name = "gridColumn_UnComDataName";
            // 
            // gridColumn_UnComDataNo
            // 
            this.gridColumn_UnComDataNo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_UnComDataNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_UnComDataNo, "gridColumn_UnComDataNo");
            this.gridColumn_UnComDataNo.FieldName = "MapsheetNo.";
            this.gridColumn_UnComDataNo.Name = "gridColumn_UnComDataNo";
            // 
            // gridColumn_UnComDataData
            // 
            resources.ApplyResources(this.gridColumn_UnComDataData, "gridColumn_UnComDataData");
            this.gridColumn_UnComDataData.FieldName = "DataURL";
            this.gridColumn_UnComDataData.Name = "gridColumn_UnComDataData";
            // 
            // gridView_MapsetMapsheet
            // 
            this.gridView_MapsetMapsheet.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridView_MapsetMapsheet.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_MSMapsheetName,
            this.gridColumn_MSMapsheetNo,
            this.gridColumn_MSMapsheetXMin,
            this.gridColumn_MSMapsheetYMin,
            this.gridColumn_MSMapsheetXMax,
            this.gridColumn_MSMapsheetYMax});
            this.gridView_MapsetMapsheet.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView_MapsetMapsheet.GridControl = this.gridControl1;
            this.gridView_MapsetMapsheet.Name = "gridView_MapsetMapsheet";
            this.gridView_MapsetMapsheet.OptionsBehavior.Editable = false;
            this.gridView_MapsetMapsheet.OptionsCustomization.AllowFilter = false;
            this.gridView_MapsetMapsheet.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_MapsetMapsheet.OptionsMenu.EnableColumnMenu = false;
            this.gridView_MapsetMapsheet.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_MapsetMapsheet.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_MSMapsheetName
            // 
            resources.ApplyResources(this.gridColumn_MSMapsheetName, "gridColumn_MSMapsheetName");
            this.gridColumn_MSMapsheetName.FieldName = "Name";
            this.gridColumn_MSMapsheetName.Name = "gridColumn_MSMapsheetName";
            // 
            // gridColumn_MSMapsheetNo
            // 
            this.gridColumn_MSMapsheetNo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_MSMapsheetNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_MSMapsheetNo, "gridColumn_MSMapsheetNo");
            this.gridColumn_MSMapsheetNo.FieldName = "No.";
            this.gridColumn_MSMapsheetNo.Name = "gridColumn_MSMapsheetNo";
            // 
            // gridColumn_MSMapsheetXMin
            // 
            this.gridColumn_MSMapsheetXMin.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_MSMapsheetXMin.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_MSMapsheetXMin, "gridColumn_MSMapsheetXMin");
            this.gridColumn_MSMapsheetXMin.FieldName = "XMin";
            this.gridColumn_MSMapsheetXMin.Name = "gridColumn_MSMapsheetXMin";
            // 
            // gridColumn_MSMapsheetYMin
            // 
            this.gridColumn_MSMapsheetYMin.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_MSMapsheetYMin.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_MSMapsheetYMin, "gridColumn_MSMapsheetYMin");
            this.gridColumn_MSMapsheetYMin.FieldName = "YMin";
            this.gridColumn_MSMapsheetYMin.Name = "gridColumn_MSMapsheetYMin";
            // 
            // gridColumn_MSMapsheetXMax
            // 
            this.gridColumn_MSMapsheetXMax.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_MSMapsheetXMax.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_MSMapsheetXMax, "gridColumn_MSMapsheetXMax");
            this.gridColumn_MSMapsheetXMax.FieldName = "XMax";
            this.gridColumn_MSMapsheetXMax.Name = "gridColumn_MSMapsheetXMax";
            // 
            // gridColumn_MSMapsheetYMax
            // 
            this.gridColumn_MSMapsheetYMax.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_MSMapsheetYMax.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_MSMapsheetYMax, "gridColumn_MSMapsheetYMax");
            this.gridColumn_MSMapsheetYMax.FieldName = "YMax";
            this.gridColumn_MSMapsheetYMax.Name = "gridColumn_MSMapsheetYMax";
            // 
            // gridView1
            // 
            this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView1.GridControl = this.gridControl1;
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsDetail.ShowDetailTabs = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.GroupDrawMode = DevExpress.XtraGrid.Views.Grid.GroupDrawMode.Office2003;
            this.gridView1.OptionsView.ShowColumnHeaders = false;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowHorzLines = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.OptionsView.ShowVertLines = false;
            this.gridView1.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView1_CustomDrawGroupRow);
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_BaseInfo;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_BaseInfo,
            this.xtraTabPage_GraghAndAtt,
            this.xtraTabPage_Metadata});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            this.xtraTabControl1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControl1_SelectedPageChanging);
            // 
            // xtraTabPage_BaseInfo
            // 
            this.xtraTabPage_BaseInfo.Controls.Add(this.groupControl_OtherInfo);
            this.xtraTabPage_BaseInfo.Controls.Add(this.splitterControl2);
            this.xtraTabPage_BaseInfo.Controls.Add(this.panelControl2);
            this.xtraTabPage_BaseInfo.Name = "xtraTabPage_BaseInfo";
            resources.ApplyResources(this.xtraTabPage_BaseInfo, "xtraTabPage_BaseInfo");
            // 
            // groupControl_OtherInfo
            // 
            this.groupControl_OtherInfo.Controls.Add(this.gridControl1);
            resources.ApplyResources(this.groupControl_OtherInfo, "groupControl_OtherInfo");
            this.groupControl_OtherInfo.Name = "groupControl_OtherInfo";
            // 
            // splitterControl2
            // 
            resources.ApplyResources(this.splitterControl2, "splitterControl2");
            this.splitterControl2.Name = "splitterControl2";
            this.splitterControl2.TabStop = false;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.groupControl_Range);
            this.panelControl2.Controls.Add(this.panelControl6);
            this.panelControl2.Controls.Add(this.groupControl_BasInfo);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.MaximumSize = new System.Drawing.Size(440, 1000);
            this.panelControl2.MinimumSize = new System.Drawing.Size(160, 0);
            this.panelControl2.Name = "panelControl2";
            // 
            // groupControl_Range
            // 
            this.groupControl_Range.Controls.Add(this.panelControl4);
            resources.ApplyResources(this.groupControl_Range, "groupControl_Range");
            this.groupControl_Range.MaximumSize = new System.Drawing.Size(440, 1000);
            this.groupControl_Range.Name = "groupControl_Range";
            // 
            // panelControl4
            // 
            this.panelControl4.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl4.Appearance.BackColor")));
            this.panelControl4.Appearance.Options.UseBackColor = true;
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.labelControl2);
            this.panelControl4.Controls.Add(this.pictureEdit_DataImage);
            this.panelControl4.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.SizeChanged += new System.EventHandler(this.panelControl3_SizeChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.BackColor")));
            this.labelControl2.Name = "labelControl2";
            // 
            // pictureEdit_DataImage
            // 
            resources.ApplyResources(this.pictureEdit_DataImage, "pictureEdit_DataImage");
            this.pictureEdit_DataImage.MaximumSize = new System.Drawing.Size(400, 320);
            this.pictureEdit_DataImage.MinimumSize = new System.Drawing.Size(100, 80);
            this.pictureEdit_DataImage.Name = "pictureEdit_DataImage";
            this.pictureEdit_DataImage.Properties.AllowFocused = false;
            this.pictureEdit_DataImage.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit_DataImage.Properties.Appearance.BackColor")));
            this.pictureEdit_DataImage.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit_DataImage.Properties.ShowMenu = false;
            this.pictureEdit_DataImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEdit_DataImage.Click += new System.EventHandler(this.pictureEdit_DataImage_Click);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.BackColor")));
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.SizeChanged += new System.EventHandler(this.labelControl1_SizeChanged);
            // 
            // panelControl6
            // 
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl6, "panelControl6");
            this.panelControl6.Name = "panelControl6";
            // 
            // groupControl_BasInfo
            // 
            this.groupControl_BasInfo.Controls.Add(this.panelControl3);
            resources.ApplyResources(this.groupControl_BasInfo, "groupControl_BasInfo");
            this.groupControl_BasInfo.Name = "groupControl_BasInfo";
            // 
            // panelControl3
            // 
            this.panelControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl3.Appearance.BackColor")));
            this.panelControl3.Appearance.Options.UseBackColor = true;
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.textEdit_ClsID);
            this.panelControl3.Controls.Add(this.pictureEdit_Icon);
            this.panelControl3.Controls.Add(this.textEdit_ClsName);
            this.panelControl3.Controls.Add(this.textEdit_ClsType);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // textEdit_ClsID
            // 
            resources.ApplyResources(this.textEdit_ClsID, "textEdit_ClsID");
            this.textEdit_ClsID.Name = "textEdit_ClsID";
            this.textEdit_ClsID.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textEdit_ClsID.Properties.Appearance.BackColor")));
            this.textEdit_ClsID.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit_ClsID.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEdit_ClsID.Properties.ContextMenuStrip = this.contextMenuStrip_Blank;
            this.textEdit_ClsID.Properties.ReadOnly = true;
            // 
            // contextMenuStrip_Blank
            // 
            this.contextMenuStrip_Blank.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip_Blank, "contextMenuStrip_Blank");
            // 
            // pictureEdit_Icon
            // 
            resources.ApplyResources(this.pictureEdit_Icon, "pictureEdit_Icon");
            this.pictureEdit_Icon.Name = "pictureEdit_Icon";
            this.pictureEdit_Icon.Properties.AllowFocused = false;
            this.pictureEdit_Icon.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit_Icon.Properties.Appearance.BackColor")));
            this.pictureEdit_Icon.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit_Icon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit_Icon.Properties.ShowMenu = false;
            // 
            // textEdit_ClsName
            // 
            resources.ApplyResources(this.textEdit_ClsName, "textEdit_ClsName");
            this.textEdit_ClsName.Name = "textEdit_ClsName";
            this.textEdit_ClsName.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textEdit_ClsName.Properties.Appearance.BackColor")));
            this.textEdit_ClsName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_ClsName.Properties.Appearance.Font")));
            this.textEdit_ClsName.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit_ClsName.Properties.Appearance.Options.UseFont = true;
            this.textEdit_ClsName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEdit_ClsName.Properties.ContextMenuStrip = this.contextMenuStrip_Blank;
            this.textEdit_ClsName.Properties.ReadOnly = true;
            // 
            // textEdit_ClsType
            // 
            resources.ApplyResources(this.textEdit_ClsType, "textEdit_ClsType");
            this.textEdit_ClsType.Name = "textEdit_ClsType";
            this.textEdit_ClsType.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textEdit_ClsType.Properties.Appearance.BackColor")));
            this.textEdit_ClsType.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit_ClsType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEdit_ClsType.Properties.ContextMenuStrip = this.contextMenuStrip_Blank;
            this.textEdit_ClsType.Properties.ReadOnly = true;
            // 
            // xtraTabPage_GraghAndAtt
            // 
            this.xtraTabPage_GraghAndAtt.Controls.Add(this.splitContainerControl1);
            this.xtraTabPage_GraghAndAtt.Name = "xtraTabPage_GraghAndAtt";
            resources.ApplyResources(this.xtraTabPage_GraghAndAtt, "xtraTabPage_GraghAndAtt");
            // 
            // xtraTabPage_Metadata
            // 
            this.xtraTabPage_Metadata.Controls.Add(this.panelControl_MetadataEdit);
            this.xtraTabPage_Metadata.Controls.Add(this.webBrowser_Metadata);
            this.xtraTabPage_Metadata.Controls.Add(this.standaloneBarDockControl1);
            this.xtraTabPage_Metadata.Name = "xtraTabPage_Metadata";
            resources.ApplyResources(this.xtraTabPage_Metadata, "xtraTabPage_Metadata");
            // 
            // panelControl_MetadataEdit
            // 
            this.panelControl_MetadataEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_MetadataEdit.Controls.Add(this.popupContainerControl1);
            this.panelControl_MetadataEdit.Controls.Add(this.propertyGridControl_MetadataEdit);
            this.panelControl_MetadataEdit.Controls.Add(this.panelControl_Notes);
            resources.ApplyResources(this.panelControl_MetadataEdit, "panelControl_MetadataEdit");
            this.panelControl_MetadataEdit.Name = "panelControl_MetadataEdit";
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.panelControl_MDAnnex);
            this.popupContainerControl1.Controls.Add(this.simpleButton_MDThumbnail);
            this.popupContainerControl1.Controls.Add(this.panelControl5);
            resources.ApplyResources(this.popupContainerControl1, "popupContainerControl1");
            this.popupContainerControl1.Name = "popupContainerControl1";
            // 
            // panelControl_MDAnnex
            // 
            resources.ApplyResources(this.panelControl_MDAnnex, "panelControl_MDAnnex");
            this.panelControl_MDAnnex.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_MDAnnex.Controls.Add(this.simpleButton_MDAnnexLoad);
            this.panelControl_MDAnnex.Controls.Add(this.simpleButton_MDAnnexClear);
            this.panelControl_MDAnnex.Name = "panelControl_MDAnnex";
            // 
            // simpleButton_MDAnnexLoad
            // 
            resources.ApplyResources(this.simpleButton_MDAnnexLoad, "simpleButton_MDAnnexLoad");
            this.simpleButton_MDAnnexLoad.Name = "simpleButton_MDAnnexLoad";
            this.simpleButton_MDAnnexLoad.Click += new System.EventHandler(this.simpleButton_MDAnnexLoad_Click);
            // 
            // simpleButton_MDAnnexClear
            // 
            resources.ApplyResources(this.simpleButton_MDAnnexClear, "simpleButton_MDAnnexClear");
            this.simpleButton_MDAnnexClear.Name = "simpleButton_MDAnnexClear";
            this.simpleButton_MDAnnexClear.Click += new System.EventHandler(this.simpleButton_MDAnnexClear_Click);
            // 
            // simpleButton_MDThumbnail
            // 
            resources.ApplyResources(this.simpleButton_MDThumbnail, "simpleButton_MDThumbnail");
            this.simpleButton_MDThumbnail.Name = "simpleButton_MDThumbnail";
            this.simpleButton_MDThumbnail.Click += new System.EventHandler(this.simpleButton_MDThumbnail_Click);
            // 
            // panelControl5
            // 
            resources.ApplyResources(this.panelControl5, "panelControl5");
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.pictureEdit_MDAnnex);
            this.panelControl5.Name = "panelControl5";
            // 
            // pictureEdit_MDAnnex
            // 
            resources.ApplyResources(this.pictureEdit_MDAnnex, "pictureEdit_MDAnnex");
            this.pictureEdit_MDAnnex.Name = "pictureEdit_MDAnnex";
            this.pictureEdit_MDAnnex.Properties.ShowMenu = false;
            this.pictureEdit_MDAnnex.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // propertyGridControl_MetadataEdit
            // 
            resources.ApplyResources(this.propertyGridControl_MetadataEdit, "propertyGridControl_MetadataEdit");
            this.propertyGridControl_MetadataEdit.Name = "propertyGridControl_MetadataEdit";
            this.propertyGridControl_MetadataEdit.OptionsBehavior.ResizeHeaderPanel = false;
            this.propertyGridControl_MetadataEdit.OptionsBehavior.ResizeRowHeaders = false;
            this.propertyGridControl_MetadataEdit.OptionsBehavior.ResizeRowValues = false;
            this.propertyGridControl_MetadataEdit.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1,
            this.repositoryItemImageComboBox_AddType,
            this.repositoryItemImageComboBox_SaveType,
            this.repositoryItemButtonEdit1,
            this.repositoryItemPopupContainerEdit1});
            this.propertyGridControl_MetadataEdit.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.propertyGridControl_MetadataEdit_FocusedRowChanged);
            // 
            // repositoryItemDateEdit1
            // 
            resources.ApplyResources(this.repositoryItemDateEdit1, "repositoryItemDateEdit1");
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit1.Buttons"))))});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // repositoryItemImageComboBox_AddType
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox_AddType, "repositoryItemImageComboBox_AddType");
            this.repositoryItemImageComboBox_AddType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox_AddType.Buttons"))))});
            this.repositoryItemImageComboBox_AddType.Name = "repositoryItemImageComboBox_AddType";
            // 
            // repositoryItemImageComboBox_SaveType
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox_SaveType, "repositoryItemImageComboBox_SaveType");
            this.repositoryItemImageComboBox_SaveType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox_SaveType.Buttons"))))});
            this.repositoryItemImageComboBox_SaveType.Name = "repositoryItemImageComboBox_SaveType";
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemPopupContainerEdit1
            // 
            resources.ApplyResources(this.repositoryItemPopupContainerEdit1, "repositoryItemPopupContainerEdit1");
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemPopupContainerEdit1.Buttons"))))});
            this.repositoryItemPopupContainerEdit1.CloseOnLostFocus = false;
            this.repositoryItemPopupContainerEdit1.CloseOnOuterMouseClick = false;
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            this.repositoryItemPopupContainerEdit1.PopupControl = this.popupContainerControl1;
            this.repositoryItemPopupContainerEdit1.ShowPopupCloseButton = false;
            this.repositoryItemPopupContainerEdit1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit1_QueryPopUp);
            this.repositoryItemPopupContainerEdit1.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.repositoryItemPopupContainerEdit1_CloseUp);
            // 
            // panelControl_Notes
            // 
            this.panelControl_Notes.Controls.Add(this.notePanel_Metadata);
            this.panelControl_Notes.Controls.Add(this.labelControl_Metadata);
            resources.ApplyResources(this.panelControl_Notes, "panelControl_Notes");
            this.panelControl_Notes.Name = "panelControl_Notes";
            // 
            // notePanel_Metadata
            // 
            resources.ApplyResources(this.notePanel_Metadata, "notePanel_Metadata");
            this.notePanel_Metadata.ForeColor = System.Drawing.Color.Black;
            this.notePanel_Metadata.MaxRows = 10;
            this.notePanel_Metadata.Name = "notePanel_Metadata";
            this.notePanel_Metadata.TabStop = false;
            // 
            // labelControl_Metadata
            // 
            this.labelControl_Metadata.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelControl_Metadata.Appearance.BackColor")));
            this.labelControl_Metadata.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_Metadata.Appearance.Font")));
            resources.ApplyResources(this.labelControl_Metadata, "labelControl_Metadata");
            this.labelControl_Metadata.Name = "labelControl_Metadata";
            // 
            // webBrowser_Metadata
            // 
            resources.ApplyResources(this.webBrowser_Metadata, "webBrowser_Metadata");
            this.webBrowser_Metadata.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser_Metadata.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_Metadata.Name = "webBrowser_Metadata";
            this.webBrowser_Metadata.ScriptErrorsSuppressed = true;
            // 
            // standaloneBarDockControl1
            // 
            this.standaloneBarDockControl1.CausesValidation = false;
            resources.ApplyResources(this.standaloneBarDockControl1, "standaloneBarDockControl1");
            this.standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.panelControl_Metadata);
            this.panelControl1.Controls.Add(this.panelControl_GraphAndAtt);
            this.panelControl1.Controls.Add(this.buttonEdit_Back);
            this.panelControl1.Controls.Add(this.xtraTabControl2);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.panelControl_MapsetDsp);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // panelControl_Metadata
            // 
            this.panelControl_Metadata.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Metadata.Controls.Add(this.comboBoxEdit_MSDisplayMode);
            this.panelControl_Metadata.Controls.Add(this.labelControl4);
            resources.ApplyResources(this.panelControl_Metadata, "panelControl_Metadata");
            this.panelControl_Metadata.Name = "panelControl_Metadata";
            // 
            // comboBoxEdit_MSDisplayMode
            // 
            resources.ApplyResources(this.comboBoxEdit_MSDisplayMode, "comboBoxEdit_MSDisplayMode");
            this.comboBoxEdit_MSDisplayMode.Name = "comboBoxEdit_MSDisplayMode";
            this.comboBoxEdit_MSDisplayMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_MSDisplayMode.Properties.Buttons"))))});
            this.comboBoxEdit_MSDisplayMode.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_MSDisplayMode.Properties.Items"),
            resources.GetString("comboBoxEdit_MSDisplayMode.Properties.Items1")});
            this.comboBoxEdit_MSDisplayMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_MSDisplayMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // panelControl_GraphAndAtt
            // 
            this.panelControl_GraphAndAtt.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_GraphAndAtt.Controls.Add(this.checkEdit_Graph);
            this.panelControl_GraphAndAtt.Controls.Add(this.checkEdit_Att);
            resources.ApplyResources(this.panelControl_GraphAndAtt, "panelControl_GraphAndAtt");
            this.panelControl_GraphAndAtt.Name = "panelControl_GraphAndAtt";
            // 
            // checkEdit_Graph
            // 
            resources.ApplyResources(this.checkEdit_Graph, "checkEdit_Graph");
            this.checkEdit_Graph.Name = "checkEdit_Graph";
            this.checkEdit_Graph.Properties.AllowFocused = false;
            this.checkEdit_Graph.Properties.Caption = resources.GetString("checkEdit_Graph.Properties.Caption");
            this.checkEdit_Graph.CheckedChanged += new System.EventHandler(this.checkEdit_Graph_CheckedChanged);
            // 
            // checkEdit_Att
            // 
            resources.ApplyResources(this.checkEdit_Att, "checkEdit_Att");
            this.checkEdit_Att.Name = "checkEdit_Att";
            this.checkEdit_Att.Properties.AllowFocused = false;
            this.checkEdit_Att.Properties.Caption = resources.GetString("checkEdit_Att.Properties.Caption");
            this.checkEdit_Att.CheckedChanged += new System.EventHandler(this.checkEdit_Att_CheckedChanged);
            // 
            // buttonEdit_Back
            // 
            resources.ApplyResources(this.buttonEdit_Back, "buttonEdit_Back");
            this.buttonEdit_Back.Name = "buttonEdit_Back";
            this.buttonEdit_Back.Properties.AllowFocused = false;
            this.buttonEdit_Back.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("buttonEdit_Back.Properties.Appearance.BackColor")));
            this.buttonEdit_Back.Properties.Appearance.Options.UseBackColor = true;
            this.buttonEdit_Back.Properties.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("buttonEdit_Back.Properties.AppearanceFocused.BackColor")));
            this.buttonEdit_Back.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.buttonEdit_Back.Properties.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("buttonEdit_Back.Properties.AppearanceReadOnly.BackColor")));
            this.buttonEdit_Back.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.buttonEdit_Back.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonEdit_Back.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEdit_Back.Properties.Buttons"))), resources.GetString("buttonEdit_Back.Properties.Buttons1"), ((int)(resources.GetObject("buttonEdit_Back.Properties.Buttons2"))), ((bool)(resources.GetObject("buttonEdit_Back.Properties.Buttons3"))), ((bool)(resources.GetObject("buttonEdit_Back.Properties.Buttons4"))), ((bool)(resources.GetObject("buttonEdit_Back.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("buttonEdit_Back.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("buttonEdit_Back.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("buttonEdit_Back.Properties.Buttons8"), resources.GetObject("buttonEdit_Back.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("buttonEdit_Back.Properties.Buttons10"))), ((bool)(resources.GetObject("buttonEdit_Back.Properties.Buttons11"))))});
            this.buttonEdit_Back.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_Back.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit1_ButtonClick);
            // 
            // xtraTabControl2
            // 
            resources.ApplyResources(this.xtraTabControl2, "xtraTabControl2");
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.xtraTabPage_BaseInfoEx;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_BaseInfoEx,
            this.xtraTabPage_GraghAndAttEx,
            this.xtraTabPage_MetadataEx});
            this.xtraTabControl2.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl2_SelectedPageChanged);
            // 
            // xtraTabPage_BaseInfoEx
            // 
            this.xtraTabPage_BaseInfoEx.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabPage_BaseInfoEx.Image")));
            this.xtraTabPage_BaseInfoEx.Name = "xtraTabPage_BaseInfoEx";
            resources.ApplyResources(this.xtraTabPage_BaseInfoEx, "xtraTabPage_BaseInfoEx");
            // 
            // xtraTabPage_GraghAndAttEx
            // 
            this.xtraTabPage_GraghAndAttEx.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabPage_GraghAndAttEx.Image")));
            this.xtraTabPage_GraghAndAttEx.Name = "xtraTabPage_GraghAndAttEx";
            resources.ApplyResources(this.xtraTabPage_GraghAndAttEx, "xtraTabPage_GraghAndAttEx");
            // 
            // xtraTabPage_MetadataEx
            // 
            this.xtraTabPage_MetadataEx.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabPage_MetadataEx.Image")));
            this.xtraTabPage_MetadataEx.Name = "xtraTabPage_MetadataEx";
            resources.ApplyResources(this.xtraTabPage_MetadataEx, "xtraTabPage_MetadataEx");
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // panelControl_MapsetDsp
            // 
            this.panelControl_MapsetDsp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_MapsetDsp.Controls.Add(this.checkEdit_TableDsp);
            this.panelControl_MapsetDsp.Controls.Add(this.checkEdit_DataDsp);
            resources.ApplyResources(this.panelControl_MapsetDsp, "panelControl_MapsetDsp");
            this.panelControl_MapsetDsp.Name = "panelControl_MapsetDsp";
            // 
            // checkEdit_TableDsp
            // 
            resources.ApplyResources(this.checkEdit_TableDsp, "checkEdit_TableDsp");
            this.checkEdit_TableDsp.Name = "checkEdit_TableDsp";
            this.checkEdit_TableDsp.Properties.AllowFocused = false;
            this.checkEdit_TableDsp.Properties.Caption = resources.GetString("checkEdit_TableDsp.Properties.Caption");
            this.checkEdit_TableDsp.CheckedChanged += new System.EventHandler(this.checkEdit_MapsetDsp_CheckedChanged);
            // 
            // checkEdit_DataDsp
            // 
            resources.ApplyResources(this.checkEdit_DataDsp, "checkEdit_DataDsp");
            this.checkEdit_DataDsp.Name = "checkEdit_DataDsp";
            this.checkEdit_DataDsp.Properties.AllowFocused = false;
            this.checkEdit_DataDsp.Properties.Caption = resources.GetString("checkEdit_DataDsp.Properties.Caption");
            this.checkEdit_DataDsp.CheckedChanged += new System.EventHandler(this.checkEdit_MapsetDsp_CheckedChanged);
            // 
            // barManager1
            // 
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar_Metadata});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.standaloneBarDockControl1);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem_MDSynch,
            this.barButtonItem_MDEdit,
            this.barButtonItem_MDValidate,
            this.barButtonItem_MDImport,
            this.barButtonItem_MDSave,
            this.barButtonItem_MDCancel,
            this.barButtonItem_MDExportRalteTec,
            this.barButtonItem_MDExportFGDC,
            this.barButtonItem_MDExport});
            this.barManager1.MaxItemId = 12;
            // 
            // bar_Metadata
            // 
            this.bar_Metadata.BarName = "Tools";
            this.bar_Metadata.DockCol = 0;
            this.bar_Metadata.DockRow = 0;
            this.bar_Metadata.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar_Metadata.FloatLocation = new System.Drawing.Point(297, 135);
            this.bar_Metadata.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MDSynch),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MDEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MDValidate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MDImport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MDExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MDSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MDCancel)});
            this.bar_Metadata.OptionsBar.AllowQuickCustomization = false;
            this.bar_Metadata.OptionsBar.DrawDragBorder = false;
            this.bar_Metadata.OptionsBar.UseWholeRow = true;
            this.bar_Metadata.StandaloneBarDockControl = this.standaloneBarDockControl1;
            resources.ApplyResources(this.bar_Metadata, "bar_Metadata");
            // 
            // barButtonItem_MDSynch
            // 
            resources.ApplyResources(this.barButtonItem_MDSynch, "barButtonItem_MDSynch");
            this.barButtonItem_MDSynch.Id = 0;
            this.barButtonItem_MDSynch.ImageIndex = 0;
            this.barButtonItem_MDSynch.Name = "barButtonItem_MDSynch";
            this.barButtonItem_MDSynch.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem_MDSynch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MDSynch_ItemClick);
            // 
            // barButtonItem_MDEdit
            // 
            resources.ApplyResources(this.barButtonItem_MDEdit, "barButtonItem_MDEdit");
            this.barButtonItem_MDEdit.Id = 1;
            this.barButtonItem_MDEdit.ImageIndex = 1;
            this.barButtonItem_MDEdit.Name = "barButtonItem_MDEdit";
            this.barButtonItem_MDEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem_MDEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MDEdit_ItemClick);
            // 
            // barButtonItem_MDValidate
            // 
            resources.ApplyResources(this.barButtonItem_MDValidate, "barButtonItem_MDValidate");
            this.barButtonItem_MDValidate.Id = 2;
            this.barButtonItem_MDValidate.ImageIndex = 2;
            this.barButtonItem_MDValidate.Name = "barButtonItem_MDValidate";
            this.barButtonItem_MDValidate.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem_MDValidate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MDValidate_ItemClick);
            // 
            // barButtonItem_MDImport
            // 
            resources.ApplyResources(this.barButtonItem_MDImport, "barButtonItem_MDImport");
            this.barButtonItem_MDImport.Id = 3;
            this.barButtonItem_MDImport.ImageIndex = 3;
            this.barButtonItem_MDImport.Name = "barButtonItem_MDImport";
            this.barButtonItem_MDImport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem_MDImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MDImport_ItemClick);
            // 
            // barButtonItem_MDExport
            // 
            resources.ApplyResources(this.barButtonItem_MDExport, "barButtonItem_MDExport");
            this.barButtonItem_MDExport.Id = 11;
            this.barButtonItem_MDExport.ImageIndex = 4;
            this.barButtonItem_MDExport.Name = "barButtonItem_MDExport";
            this.barButtonItem_MDExport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem_MDExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MDExport_ItemClick);
            // 
            // barButtonItem_MDSave
            // 
            resources.ApplyResources(this.barButtonItem_MDSave, "barButtonItem_MDSave");
            this.barButtonItem_MDSave.Id = 6;
            this.barButtonItem_MDSave.ImageIndex = 5;
            this.barButtonItem_MDSave.Name = "barButtonItem_MDSave";
            this.barButtonItem_MDSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem_MDSave.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_MDSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MDSave_ItemClick);
            // 
            // barButtonItem_MDCancel
            // 
            resources.ApplyResources(this.barButtonItem_MDCancel, "barButtonItem_MDCancel");
            this.barButtonItem_MDCancel.Id = 7;
            this.barButtonItem_MDCancel.ImageIndex = 6;
            this.barButtonItem_MDCancel.Name = "barButtonItem_MDCancel";
            this.barButtonItem_MDCancel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem_MDCancel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_MDCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MDCancel_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "Png_MetadataSynch_16.png");
            this.imageCollection1.Images.SetKeyName(1, "Png_MetadataEdit_16.png");
            this.imageCollection1.Images.SetKeyName(2, "Png_MetadataValidate_16.png");
            this.imageCollection1.Images.SetKeyName(3, "Png_MetadataImport_16.png");
            this.imageCollection1.Images.SetKeyName(4, "Png_MetadataExport_16.png");
            this.imageCollection1.Images.SetKeyName(5, "Png_MetadataSave_16.png");
            this.imageCollection1.Images.SetKeyName(6, "Png_MetadataCancelEdit_16.png");
            // 
            // barButtonItem_MDExportRalteTec
            // 
            resources.ApplyResources(this.barButtonItem_MDExportRalteTec, "barButtonItem_MDExportRalteTec");
            this.barButtonItem_MDExportRalteTec.Id = 9;
            this.barButtonItem_MDExportRalteTec.Name = "barButtonItem_MDExportRalteTec";
            // 
            // barButtonItem_MDExportFGDC
            // 
            resources.ApplyResources(this.barButtonItem_MDExportFGDC, "barButtonItem_MDExportFGDC");
            this.barButtonItem_MDExportFGDC.Id = 10;
            this.barButtonItem_MDExportFGDC.Name = "barButtonItem_MDExportFGDC";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "XClsInfoView";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Fields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_NetIngredient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_NetWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_NetWeightFld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_NetEspecialFld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_RdsInRcat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_RdsBand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_MapsetLayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_UnComData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_MapsetMapsheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage_BaseInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_OtherInfo)).EndInit();
            this.groupControl_OtherInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Range)).EndInit();
            this.groupControl_Range.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_DataImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_BasInfo)).EndInit();
            this.groupControl_BasInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ClsID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Icon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ClsName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ClsType.Properties)).EndInit();
            this.xtraTabPage_GraghAndAtt.ResumeLayout(false);
            this.xtraTabPage_Metadata.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_MetadataEdit)).EndInit();
            this.panelControl_MetadataEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_MDAnnex)).EndInit();
            this.panelControl_MDAnnex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_MDAnnex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl_MetadataEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_AddType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_SaveType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Notes)).EndInit();
            this.panelControl_Notes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Metadata)).EndInit();
            this.panelControl_Metadata.ResumeLayout(false);
            this.panelControl_Metadata.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MSDisplayMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_GraphAndAtt)).EndInit();
            this.panelControl_GraphAndAtt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Graph.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Att.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Back.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_MapsetDsp)).EndInit();
            this.panelControl_MapsetDsp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TableDsp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DataDsp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
