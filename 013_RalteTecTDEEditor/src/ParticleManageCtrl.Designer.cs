namespace RalteTec.TDEEditor
{
    partial class ParticleManageCtrl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParticleManageCtrl));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Apply = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_RefreshNow = new DevExpress.XtraEditors.CheckEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barSubItem_AddParticle = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_FireWorks = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Smoke = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Rain = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Fountain = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Snow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_UserDef = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_NewParticle = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_UserFireWorks = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_UserSmoke = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_UserRain = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_UserFountain = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_UserSnow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_RemoveParticle = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem_PopRemoveParticle = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_PopAddParticle = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_PopFireWorks = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PopSmoke = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PopRain = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PopFountain = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PopSnow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PopUserDef = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_PopNewParticle = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_PopUserFireWorks = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PopUserSmoke = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PopUserRain = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PopUserFountain = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PopUserSnow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PopRemoveEffect = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PopAddEffect = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ReName = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RefreshNow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList1);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 181;
            // 
            // treeList1
            // 
            this.treeList1.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("treeList1.Appearance.Empty.BackColor")));
            this.treeList1.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("treeList1.Appearance.Row.BackColor")));
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeList1.IndicatorWidth = 40;
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsMenu.EnableColumnMenu = false;
            this.treeList1.OptionsMenu.EnableFooterMenu = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.SelectImageList = this.imageCollection1;
            this.treeList1.SelectImageClick += new DevExpress.XtraTreeList.NodeClickEventHandler(this.treeList1_SelectImageClick);
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            this.treeList1.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList1_CellValueChanged);
            this.treeList1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseDoubleClick);
            this.treeList1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseDown);
            this.treeList1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseUp);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Particle Name";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_Apply);
            this.panelControl1.Controls.Add(this.checkEdit_RefreshNow);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // simpleButton_Apply
            // 
            resources.ApplyResources(this.simpleButton_Apply, "simpleButton_Apply");
            this.simpleButton_Apply.Name = "simpleButton_Apply";
            this.simpleButton_Apply.Click += new System.EventHandler(this.simpleButton_Apply_Click);
            // 
            // checkEdit_RefreshNow
            // 
            resources.ApplyResources(this.checkEdit_RefreshNow, "checkEdit_RefreshNow");
            this.checkEdit_RefreshNow.Name = "checkEdit_RefreshNow";
            this.checkEdit_RefreshNow.Properties.AutoWidth = true;
            this.checkEdit_RefreshNow.Properties.Caption = resources.GetString("checkEdit_RefreshNow.Properties.Caption");
            this.checkEdit_RefreshNow.CheckedChanged += new System.EventHandler(this.checkEdit_RefreshNow_CheckedChanged);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowItemAnimatedHighlighting = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem_AddParticle,
            this.barButtonItem_UserDef,
            this.barButtonItem_FireWorks,
            this.barButtonItem_Smoke,
            this.barButtonItem_Rain,
            this.barButtonItem_Fountain,
            this.barButtonItem_RemoveParticle,
            this.barButtonItem_PopRemoveParticle,
            this.barSubItem_PopAddParticle,
            this.barButtonItem_PopUserDef,
            this.barButtonItem_PopFireWorks,
            this.barButtonItem_PopRain,
            this.barButtonItem_PopSmoke,
            this.barButtonItem_PopFountain,
            this.barButtonItem_PopRemoveEffect,
            this.barButtonItem_PopSnow,
            this.barButtonItem_Snow,
            this.barButtonItem_PopAddEffect,
            this.barSubItem_NewParticle,
            this.barButtonItem_UserFireWorks,
            this.barButtonItem_UserSmoke,
            this.barButtonItem_UserRain,
            this.barButtonItem_UserFountain,
            this.barButtonItem_UserSnow,
            this.barSubItem_PopNewParticle,
            this.barButtonItem_PopUserFireWorks,
            this.barButtonItem_PopUserSmoke,
            this.barButtonItem_PopUserRain,
            this.barButtonItem_PopUserFountain,
            this.barButtonItem_PopUserSnow,
            this.barButtonItem_ReName});
            this.barManager1.MaxItemId = 34;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_AddParticle),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_RemoveParticle)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // barSubItem_AddParticle
            // 
            resources.ApplyResources(this.barSubItem_AddParticle, "barSubItem_AddParticle");
            this.barSubItem_AddParticle.Glyph = global::RalteTec.TDEEditor.Plugin.Properties.Resources.Png_Particle_Add_16;
            this.barSubItem_AddParticle.Id = 0;
            this.barSubItem_AddParticle.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_FireWorks),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Smoke),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Rain),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Fountain),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Snow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_UserDef),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_NewParticle)});
            this.barSubItem_AddParticle.Name = "barSubItem_AddParticle";
            this.barSubItem_AddParticle.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // barButtonItem_FireWorks
            // 
            resources.ApplyResources(this.barButtonItem_FireWorks, "barButtonItem_FireWorks");
            this.barButtonItem_FireWorks.Id = 2;
            this.barButtonItem_FireWorks.Name = "barButtonItem_FireWorks";
            this.barButtonItem_FireWorks.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_Smoke
            // 
            resources.ApplyResources(this.barButtonItem_Smoke, "barButtonItem_Smoke");
            this.barButtonItem_Smoke.Id = 3;
            this.barButtonItem_Smoke.Name = "barButtonItem_Smoke";
            this.barButtonItem_Smoke.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_Rain
            // 
            resources.ApplyResources(this.barButtonItem_Rain, "barButtonItem_Rain");
            this.barButtonItem_Rain.Id = 4;
            this.barButtonItem_Rain.Name = "barButtonItem_Rain";
            this.barButtonItem_Rain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_Fountain
            // 
            resources.ApplyResources(this.barButtonItem_Fountain, "barButtonItem_Fountain");
            this.barButtonItem_Fountain.Id = 5;
            this.barButtonItem_Fountain.Name = "barButtonItem_Fountain";
            this.barButtonItem_Fountain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_Snow
            // 
            resources.ApplyResources(this.barButtonItem_Snow, "barButtonItem_Snow");
            this.barButtonItem_Snow.Id = 17;
            this.barButtonItem_Snow.Name = "barButtonItem_Snow";
            this.barButtonItem_Snow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_UserDef
            // 
            resources.ApplyResources(this.barButtonItem_UserDef, "barButtonItem_UserDef");
            this.barButtonItem_UserDef.Id = 1;
            this.barButtonItem_UserDef.Name = "barButtonItem_UserDef";
            this.barButtonItem_UserDef.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_UserDef.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barSubItem_NewParticle
            // 
            resources.ApplyResources(this.barSubItem_NewParticle, "barSubItem_NewParticle");
            this.barSubItem_NewParticle.Id = 20;
            this.barSubItem_NewParticle.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_UserFireWorks),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_UserSmoke),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_UserRain),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_UserFountain),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_UserSnow)});
            this.barSubItem_NewParticle.Name = "barSubItem_NewParticle";
            // 
            // barButtonItem_UserFireWorks
            // 
            resources.ApplyResources(this.barButtonItem_UserFireWorks, "barButtonItem_UserFireWorks");
            this.barButtonItem_UserFireWorks.Id = 21;
            this.barButtonItem_UserFireWorks.Name = "barButtonItem_UserFireWorks";
            this.barButtonItem_UserFireWorks.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_UserSmoke
            // 
            resources.ApplyResources(this.barButtonItem_UserSmoke, "barButtonItem_UserSmoke");
            this.barButtonItem_UserSmoke.Id = 22;
            this.barButtonItem_UserSmoke.Name = "barButtonItem_UserSmoke";
            this.barButtonItem_UserSmoke.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_UserRain
            // 
            resources.ApplyResources(this.barButtonItem_UserRain, "barButtonItem_UserRain");
            this.barButtonItem_UserRain.Id = 23;
            this.barButtonItem_UserRain.Name = "barButtonItem_UserRain";
            this.barButtonItem_UserRain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_UserFountain
            // 
            resources.ApplyResources(this.barButtonItem_UserFountain, "barButtonItem_UserFountain");
            this.barButtonItem_UserFountain.Id = 24;
            this.barButtonItem_UserFountain.Name = "barButtonItem_UserFountain";
            this.barButtonItem_UserFountain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_UserSnow
            // 
            resources.ApplyResources(this.barButtonItem_UserSnow, "barButtonItem_UserSnow");
            this.barButtonItem_UserSnow.Id = 26;
            this.barButtonItem_UserSnow.Name = "barButtonItem_UserSnow";
            this.barButtonItem_UserSnow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_RemoveParticle
            // 
            resources.ApplyResources(this.barButtonItem_RemoveParticle, "barButtonItem_RemoveParticle");
            this.barButtonItem_RemoveParticle.Enabled = false;
            this.barButtonItem_RemoveParticle.Glyph = global::RalteTec.TDEEditor.Plugin.Properties.Resources.Png_Particle_Remove_16;
            this.barButtonItem_RemoveParticle.Id = 6;
            this.barButtonItem_RemoveParticle.Name = "barButtonItem_RemoveParticle";
            this.barButtonItem_RemoveParticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RemoveParticle_ItemClick);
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
            // barButtonItem_PopRemoveParticle
            // 
            resources.ApplyResources(this.barButtonItem_PopRemoveParticle, "barButtonItem_PopRemoveParticle");
            this.barButtonItem_PopRemoveParticle.Id = 7;
            this.barButtonItem_PopRemoveParticle.Name = "barButtonItem_PopRemoveParticle";
            this.barButtonItem_PopRemoveParticle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RemoveParticle_ItemClick);
            // 
            // barSubItem_PopAddParticle
            // 
            resources.ApplyResources(this.barSubItem_PopAddParticle, "barSubItem_PopAddParticle");
            this.barSubItem_PopAddParticle.Id = 8;
            this.barSubItem_PopAddParticle.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PopFireWorks),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PopSmoke),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PopRain),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PopFountain),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PopSnow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PopUserDef),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_PopNewParticle)});
            this.barSubItem_PopAddParticle.Name = "barSubItem_PopAddParticle";
            // 
            // barButtonItem_PopFireWorks
            // 
            resources.ApplyResources(this.barButtonItem_PopFireWorks, "barButtonItem_PopFireWorks");
            this.barButtonItem_PopFireWorks.Id = 10;
            this.barButtonItem_PopFireWorks.Name = "barButtonItem_PopFireWorks";
            this.barButtonItem_PopFireWorks.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_PopSmoke
            // 
            resources.ApplyResources(this.barButtonItem_PopSmoke, "barButtonItem_PopSmoke");
            this.barButtonItem_PopSmoke.Id = 12;
            this.barButtonItem_PopSmoke.Name = "barButtonItem_PopSmoke";
            this.barButtonItem_PopSmoke.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_PopRain
            // 
            resources.ApplyResources(this.barButtonItem_PopRain, "barButtonItem_PopRain");
            this.barButtonItem_PopRain.Id = 11;
            this.barButtonItem_PopRain.Name = "barButtonItem_PopRain";
            this.barButtonItem_PopRain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_PopFountain
            // 
            resources.ApplyResources(this.barButtonItem_PopFountain, "barButtonItem_PopFountain");
            this.barButtonItem_PopFountain.Id = 13;
            this.barButtonItem_PopFountain.Name = "barButtonItem_PopFountain";
            this.barButtonItem_PopFountain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_PopSnow
            // 
            resources.ApplyResources(this.barButtonItem_PopSnow, "barButtonItem_PopSnow");
            this.barButtonItem_PopSnow.Id = 16;
            this.barButtonItem_PopSnow.Name = "barButtonItem_PopSnow";
            this.barButtonItem_PopSnow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_PopUserDef
            // 
            resources.ApplyResources(this.barButtonItem_PopUserDef, "barButtonItem_PopUserDef");
            this.barButtonItem_PopUserDef.Id = 9;
            this.barButtonItem_PopUserDef.Name = "barButtonItem_PopUserDef";
            this.barButtonItem_PopUserDef.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_PopUserDef.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barSubItem_PopNewParticle
            // 
            resources.ApplyResources(this.barSubItem_PopNewParticle, "barSubItem_PopNewParticle");
            this.barSubItem_PopNewParticle.Id = 27;
            this.barSubItem_PopNewParticle.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PopUserFireWorks),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PopUserSmoke),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PopUserRain),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PopUserFountain),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PopUserSnow)});
            this.barSubItem_PopNewParticle.Name = "barSubItem_PopNewParticle";
            // 
            // barButtonItem_PopUserFireWorks
            // 
            resources.ApplyResources(this.barButtonItem_PopUserFireWorks, "barButtonItem_PopUserFireWorks");
            this.barButtonItem_PopUserFireWorks.Id = 28;
            this.barButtonItem_PopUserFireWorks.Name = "barButtonItem_PopUserFireWorks";
            this.barButtonItem_PopUserFireWorks.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_PopUserSmoke
            // 
            resources.ApplyResources(this.barButtonItem_PopUserSmoke, "barButtonItem_PopUserSmoke");
            this.barButtonItem_PopUserSmoke.Id = 29;
            this.barButtonItem_PopUserSmoke.Name = "barButtonItem_PopUserSmoke";
            this.barButtonItem_PopUserSmoke.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_PopUserRain
            // 
            resources.ApplyResources(this.barButtonItem_PopUserRain, "barButtonItem_PopUserRain");
            this.barButtonItem_PopUserRain.Id = 30;
            this.barButtonItem_PopUserRain.Name = "barButtonItem_PopUserRain";
            this.barButtonItem_PopUserRain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_PopUserFountain
            // 
            resources.ApplyResources(this.barButtonItem_PopUserFountain, "barButtonItem_PopUserFountain");
            this.barButtonItem_PopUserFountain.Id = 31;
            this.barButtonItem_PopUserFountain.Name = "barButtonItem_PopUserFountain";
            this.barButtonItem_PopUserFountain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_PopUserSnow
            // 
            resources.ApplyResources(this.barButtonItem_PopUserSnow, "barButtonItem_PopUserSnow");
            this.barButtonItem_PopUserSnow.Id = 32;
            this.barButtonItem_PopUserSnow.Name = "barButtonItem_PopUserSnow";
            this.barButtonItem_PopUserSnow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddParticleElement_ItemClick);
            // 
            // barButtonItem_PopRemoveEffect
            // 
            resources.ApplyResources(this.barButtonItem_PopRemoveEffect, "barButtonItem_PopRemoveEffect");
            this.barButtonItem_PopRemoveEffect.Id = 14;
            this.barButtonItem_PopRemoveEffect.Name = "barButtonItem_PopRemoveEffect";
            this.barButtonItem_PopRemoveEffect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PopRemoveEffect_ItemClick);
            // 
            // barButtonItem_PopAddEffect
            // 
            resources.ApplyResources(this.barButtonItem_PopAddEffect, "barButtonItem_PopAddEffect");
            this.barButtonItem_PopAddEffect.Id = 18;
            this.barButtonItem_PopAddEffect.Name = "barButtonItem_PopAddEffect";
            this.barButtonItem_PopAddEffect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PopAddEffect_ItemClick);
            // 
            // barButtonItem_ReName
            // 
            resources.ApplyResources(this.barButtonItem_ReName, "barButtonItem_ReName");
            this.barButtonItem_ReName.Id = 33;
            this.barButtonItem_ReName.Name = "barButtonItem_ReName";
            this.barButtonItem_ReName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ReName_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ReName),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_PopAddParticle),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PopRemoveParticle),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PopAddEffect),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PopRemoveEffect)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // ParticleManageCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ParticleManageCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RefreshNow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Apply;
        private DevExpress.XtraEditors.CheckEdit checkEdit_RefreshNow;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarSubItem barSubItem_AddParticle;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_UserDef;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_FireWorks;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Smoke;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Rain;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fountain;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_RemoveParticle;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PopRemoveParticle;
        private DevExpress.XtraBars.BarSubItem barSubItem_PopAddParticle;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PopFireWorks;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PopSmoke;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PopRain;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PopFountain;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PopUserDef;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PopRemoveEffect;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Snow;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PopSnow;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PopAddEffect;
        private DevExpress.XtraBars.BarSubItem barSubItem_NewParticle;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_UserFireWorks;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_UserSmoke;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_UserRain;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_UserFountain;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_UserSnow;
        private DevExpress.XtraBars.BarSubItem barSubItem_PopNewParticle;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PopUserFireWorks;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PopUserSmoke;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PopUserRain;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PopUserFountain;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PopUserSnow;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ReName;
    }
}
