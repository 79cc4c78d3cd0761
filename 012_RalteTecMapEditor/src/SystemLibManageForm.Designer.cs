namespace RalteTec.MapEditor
{
    partial class SystemLibManageForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemLibManageForm));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.listView_SearchView = new RalteTec.MapEditor.MyListView();
            this.imageList_Large = new System.Windows.Forms.ImageList(this.components);
            this.imageList_Small = new System.Windows.Forms.ImageList(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_RecycleBin = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Convert7To6 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Convert6To7 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_CreateSystemLibrary = new DevExpress.XtraEditors.SimpleButton();
            this.dropDownButton = new DevExpress.XtraEditors.DropDownButton();
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.colorSelectUserControl1 = new RalteTec.UI.Controls.ColorSelectUserControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barEditItem_SearchMode = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItem_SearchValue = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barButtonItem_Search = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Display = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItem_LargeIcon = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_SmallIcon = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_List = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_Details = new DevExpress.XtraBars.BarCheckItem();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barStaticItem_Name = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_TotalCount = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_SelCount = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_Info = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_Search = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem_Cut = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Copy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Del = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ReName = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Edit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Export = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_AllExport = new DevExpress.XtraBars.BarButtonItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            this.popupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList1);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.panelControl2);
            this.splitContainerControl1.Panel2.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 171;
            // 
            // treeList1
            // 
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsMenu.EnableColumnMenu = false;
            this.treeList1.OptionsMenu.EnableFooterMenu = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList1.OptionsSelection.InvertSelection = true;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.treeList1_NodeChanged);
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.listView_SearchView);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // listView_SearchView
            // 
            resources.ApplyResources(this.listView_SearchView, "listView_SearchView");
            this.listView_SearchView.FullRowSelect = true;
            this.listView_SearchView.LabelEdit = true;
            this.listView_SearchView.LargeImageList = this.imageList_Large;
            this.listView_SearchView.Name = "listView_SearchView";
            this.listView_SearchView.SmallImageList = this.imageList_Small;
            this.listView_SearchView.UseCompatibleStateImageBehavior = false;
            this.listView_SearchView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView_SearchView_AfterLabelEdit);
            this.listView_SearchView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView_SearchView_KeyPress);
            this.listView_SearchView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView_SearchView_KeyUp);
            this.listView_SearchView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_SearchView_MouseDoubleClick);
            this.listView_SearchView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_SearchView_MouseUp);
            // 
            // imageList_Large
            // 
            this.imageList_Large.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList_Large, "imageList_Large");
            this.imageList_Large.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList_Small
            // 
            this.imageList_Small.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList_Small, "imageList_Small");
            this.imageList_Small.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_RecycleBin);
            this.panelControl1.Controls.Add(this.simpleButton_Convert7To6);
            this.panelControl1.Controls.Add(this.simpleButton_Convert6To7);
            this.panelControl1.Controls.Add(this.simpleButton_CreateSystemLibrary);
            this.panelControl1.Controls.Add(this.dropDownButton);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // simpleButton_RecycleBin
            // 
            this.simpleButton_RecycleBin.AllowFocus = false;
            resources.ApplyResources(this.simpleButton_RecycleBin, "simpleButton_RecycleBin");
            this.simpleButton_RecycleBin.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButton_RecycleBin.Appearance.BackColor")));
            this.simpleButton_RecycleBin.Appearance.Options.UseBackColor = true;
            this.simpleButton_RecycleBin.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.simpleButton_RecycleBin.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_RecycleBin.Image")));
            this.simpleButton_RecycleBin.Name = "simpleButton_RecycleBin";
            this.simpleButton_RecycleBin.Click += new System.EventHandler(this.simpleButton_RecycleBin_Click);
            // 
            // simpleButton_Convert7To6
            // 
            this.simpleButton_Convert7To6.AllowFocus = false;
            this.simpleButton_Convert7To6.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButton_Convert7To6.Appearance.BackColor")));
            this.simpleButton_Convert7To6.Appearance.Options.UseBackColor = true;
            this.simpleButton_Convert7To6.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.simpleButton_Convert7To6.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_Convert7To6.Image")));
            resources.ApplyResources(this.simpleButton_Convert7To6, "simpleButton_Convert7To6");
            this.simpleButton_Convert7To6.Name = "simpleButton_Convert7To6";
            this.simpleButton_Convert7To6.Click += new System.EventHandler(this.simpleButton_Convert7To6_Click);
            // 
            // simpleButton_Convert6To7
            // 
            this.simpleButton_Convert6To7.AllowFocus = false;
            this.simpleButton_Convert6To7.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButton_Convert6To7.Appearance.BackColor")));
            this.simpleButton_Convert6To7.Appearance.Options.UseBackColor = true;
            this.simpleButton_Convert6To7.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.simpleButton_Convert6To7.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_Convert6To7.Image")));
            resources.ApplyResources(this.simpleButton_Convert6To7, "simpleButton_Convert6To7");
            this.simpleButton_Convert6To7.Name = "simpleButton_Convert6To7";
            this.simpleButton_Convert6To7.Click += new System.EventHandler(this.simpleButton_Convert6To7_Click);
            // 
            // simpleButton_CreateSystemLibrary
            // 
            this.simpleButton_CreateSystemLibrary.AllowFocus = false;
            this.simpleButton_CreateSystemLibrary.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButton_CreateSystemLibrary.Appearance.BackColor")));
            this.simpleButton_CreateSystemLibrary.Appearance.Options.UseBackColor = true;
            this.simpleButton_CreateSystemLibrary.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.simpleButton_CreateSystemLibrary.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_CreateSystemLibrary.Image")));
            resources.ApplyResources(this.simpleButton_CreateSystemLibrary, "simpleButton_CreateSystemLibrary");
            this.simpleButton_CreateSystemLibrary.Name = "simpleButton_CreateSystemLibrary";
            this.simpleButton_CreateSystemLibrary.Click += new System.EventHandler(this.simpleButton_CreateSystemLibrary_Click);
            // 
            // dropDownButton
            // 
            this.dropDownButton.AllowFocus = false;
            resources.ApplyResources(this.dropDownButton, "dropDownButton");
            this.dropDownButton.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dropDownButton.Appearance.BackColor")));
            this.dropDownButton.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("dropDownButton.Appearance.BackColor2")));
            this.dropDownButton.Appearance.Options.UseBackColor = true;
            this.dropDownButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dropDownButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dropDownButton.DropDownControl = this.popupControlContainer1;
            this.dropDownButton.MenuManager = this.barManager1;
            this.dropDownButton.Name = "dropDownButton";
            this.dropDownButton.ShowArrowButton = false;
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer1.Controls.Add(this.colorSelectUserControl1);
            resources.ApplyResources(this.popupControlContainer1, "popupControlContainer1");
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.ShowCloseButton = true;
            this.popupControlContainer1.ShowSizeGrip = true;
            // 
            // colorSelectUserControl1
            // 
            resources.ApplyResources(this.colorSelectUserControl1, "colorSelectUserControl1");
            this.colorSelectUserControl1.Name = "colorSelectUserControl1";
            this.colorSelectUserControl1.SelectColorNumber = -1;
            this.colorSelectUserControl1.SelectColorChangedEvent += new RalteTec.UI.Controls.ColorChangedHandler(this.colorSelectUserControl1_SelectColorChangedEvent);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowItemAnimatedHighlighting = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barEditItem_SearchMode,
            this.barEditItem_SearchValue,
            this.barButtonItem_Search,
            this.barSubItem_Display,
            this.barCheckItem_LargeIcon,
            this.barCheckItem_SmallIcon,
            this.barCheckItem_Details,
            this.barCheckItem_List,
            this.barStaticItem_TotalCount,
            this.barStaticItem_SelCount,
            this.barStaticItem_Name,
            this.barStaticItem_Info,
            this.barButtonItem_Cut,
            this.barButtonItem_Copy,
            this.barButtonItem_Del,
            this.barButtonItem_ReName,
            this.barButtonItem_Edit,
            this.barButtonItem_Export,
            this.barButtonItem_AllExport,
            this.barStaticItem_Search});
            this.barManager1.LargeImages = this.imageList1;
            this.barManager1.MaxItemId = 67;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemTextEdit1});
            this.barManager1.StatusBar = this.bar1;
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 3";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem_SearchMode),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem_SearchValue),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Search),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem_Display, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // barEditItem_SearchMode
            // 
            resources.ApplyResources(this.barEditItem_SearchMode, "barEditItem_SearchMode");
            this.barEditItem_SearchMode.Edit = this.repositoryItemComboBox1;
            this.barEditItem_SearchMode.Enabled = false;
            this.barEditItem_SearchMode.Id = 19;
            this.barEditItem_SearchMode.Name = "barEditItem_SearchMode";
            // 
            // repositoryItemComboBox1
            // 
            resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemComboBox1.SelectedIndexChanged += new System.EventHandler(this.repositoryItemComboBox1_SelectedIndexChanged);
            // 
            // barEditItem_SearchValue
            // 
            resources.ApplyResources(this.barEditItem_SearchValue, "barEditItem_SearchValue");
            this.barEditItem_SearchValue.Edit = this.repositoryItemTextEdit1;
            this.barEditItem_SearchValue.Enabled = false;
            this.barEditItem_SearchValue.Id = 20;
            this.barEditItem_SearchValue.Name = "barEditItem_SearchValue";
            this.barEditItem_SearchValue.EditValueChanged += new System.EventHandler(this.barEdit_SearchValue_EditValueChanged);
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemTextEdit1_KeyDown);
            // 
            // barButtonItem_Search
            // 
            resources.ApplyResources(this.barButtonItem_Search, "barButtonItem_Search");
            this.barButtonItem_Search.Enabled = false;
            this.barButtonItem_Search.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Search.Glyph")));
            this.barButtonItem_Search.Id = 24;
            this.barButtonItem_Search.Name = "barButtonItem_Search";
            this.barButtonItem_Search.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemSearch_ItemClick);
            // 
            // barSubItem_Display
            // 
            this.barSubItem_Display.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barSubItem_Display, "barSubItem_Display");
            this.barSubItem_Display.Enabled = false;
            this.barSubItem_Display.Glyph = ((System.Drawing.Image)(resources.GetObject("barSubItem_Display.Glyph")));
            this.barSubItem_Display.Id = 29;
            this.barSubItem_Display.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_LargeIcon),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_SmallIcon),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_List),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_Details)});
            this.barSubItem_Display.Name = "barSubItem_Display";
            // 
            // barCheckItem_LargeIcon
            // 
            resources.ApplyResources(this.barCheckItem_LargeIcon, "barCheckItem_LargeIcon");
            this.barCheckItem_LargeIcon.Checked = true;
            this.barCheckItem_LargeIcon.Id = 48;
            this.barCheckItem_LargeIcon.Name = "barCheckItem_LargeIcon";
            this.barCheckItem_LargeIcon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem11_ItemClick);
            // 
            // barCheckItem_SmallIcon
            // 
            resources.ApplyResources(this.barCheckItem_SmallIcon, "barCheckItem_SmallIcon");
            this.barCheckItem_SmallIcon.Id = 49;
            this.barCheckItem_SmallIcon.Name = "barCheckItem_SmallIcon";
            this.barCheckItem_SmallIcon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem11_ItemClick);
            // 
            // barCheckItem_List
            // 
            resources.ApplyResources(this.barCheckItem_List, "barCheckItem_List");
            this.barCheckItem_List.Id = 51;
            this.barCheckItem_List.Name = "barCheckItem_List";
            this.barCheckItem_List.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem11_ItemClick);
            // 
            // barCheckItem_Details
            // 
            resources.ApplyResources(this.barCheckItem_Details, "barCheckItem_Details");
            this.barCheckItem_Details.Id = 50;
            this.barCheckItem_Details.Name = "barCheckItem_Details";
            this.barCheckItem_Details.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem11_ItemClick);
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 4";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem_Name),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem_TotalCount),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem_SelCount),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem_Info),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem_Search)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.DrawSizeGrip = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // barStaticItem_Name
            // 
            this.barStaticItem_Name.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            resources.ApplyResources(this.barStaticItem_Name, "barStaticItem_Name");
            this.barStaticItem_Name.Id = 54;
            this.barStaticItem_Name.Name = "barStaticItem_Name";
            this.barStaticItem_Name.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem_TotalCount
            // 
            resources.ApplyResources(this.barStaticItem_TotalCount, "barStaticItem_TotalCount");
            this.barStaticItem_TotalCount.Id = 52;
            this.barStaticItem_TotalCount.Name = "barStaticItem_TotalCount";
            this.barStaticItem_TotalCount.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem_TotalCount.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barStaticItem_SelCount
            // 
            resources.ApplyResources(this.barStaticItem_SelCount, "barStaticItem_SelCount");
            this.barStaticItem_SelCount.Id = 53;
            this.barStaticItem_SelCount.Name = "barStaticItem_SelCount";
            this.barStaticItem_SelCount.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem_SelCount.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barStaticItem_Info
            // 
            resources.ApplyResources(this.barStaticItem_Info, "barStaticItem_Info");
            this.barStaticItem_Info.Id = 57;
            this.barStaticItem_Info.Name = "barStaticItem_Info";
            this.barStaticItem_Info.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem_Info.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barStaticItem_Search
            // 
            resources.ApplyResources(this.barStaticItem_Search, "barStaticItem_Search");
            this.barStaticItem_Search.Id = 66;
            this.barStaticItem_Search.Name = "barStaticItem_Search";
            this.barStaticItem_Search.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem_Search.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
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
            // barButtonItem_Cut
            // 
            resources.ApplyResources(this.barButtonItem_Cut, "barButtonItem_Cut");
            this.barButtonItem_Cut.Id = 59;
            this.barButtonItem_Cut.Name = "barButtonItem_Cut";
            this.barButtonItem_Cut.ShortcutKeyDisplayString = "Ctrl+X";
            this.barButtonItem_Cut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItem_Copy
            // 
            resources.ApplyResources(this.barButtonItem_Copy, "barButtonItem_Copy");
            this.barButtonItem_Copy.Id = 60;
            this.barButtonItem_Copy.Name = "barButtonItem_Copy";
            this.barButtonItem_Copy.ShortcutKeyDisplayString = "Ctrl+C";
            this.barButtonItem_Copy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItem_Del
            // 
            resources.ApplyResources(this.barButtonItem_Del, "barButtonItem_Del");
            this.barButtonItem_Del.Id = 61;
            this.barButtonItem_Del.Name = "barButtonItem_Del";
            this.barButtonItem_Del.ShortcutKeyDisplayString = "Del";
            this.barButtonItem_Del.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItem_ReName
            // 
            resources.ApplyResources(this.barButtonItem_ReName, "barButtonItem_ReName");
            this.barButtonItem_ReName.Id = 62;
            this.barButtonItem_ReName.Name = "barButtonItem_ReName";
            this.barButtonItem_ReName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItem_Edit
            // 
            resources.ApplyResources(this.barButtonItem_Edit, "barButtonItem_Edit");
            this.barButtonItem_Edit.Id = 63;
            this.barButtonItem_Edit.Name = "barButtonItem_Edit";
            this.barButtonItem_Edit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItem_Export
            // 
            resources.ApplyResources(this.barButtonItem_Export, "barButtonItem_Export");
            this.barButtonItem_Export.Id = 64;
            this.barButtonItem_Export.Name = "barButtonItem_Export";
            this.barButtonItem_Export.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_Export.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // barButtonItem_AllExport
            // 
            resources.ApplyResources(this.barButtonItem_AllExport, "barButtonItem_AllExport");
            this.barButtonItem_AllExport.Id = 65;
            this.barButtonItem_AllExport.Name = "barButtonItem_AllExport";
            this.barButtonItem_AllExport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_AllExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ItemClick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Cut),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Copy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Del),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ReName, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Edit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Export, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_AllExport)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // SystemLibManageForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.popupControlContainer1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemLibManageForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SystemLibManageForm_FormClosed);
            this.Shown += new System.EventHandler(this.SystemLibManageForm_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SystemLibManageForm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
            this.popupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarEditItem barEditItem_SearchMode;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarEditItem barEditItem_SearchValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Search;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.BarSubItem barSubItem_Display;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_LargeIcon;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_SmallIcon;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Details;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_List;
        private DevExpress.XtraEditors.DropDownButton dropDownButton;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private RalteTec.UI.Controls.ColorSelectUserControl colorSelectUserControl1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_Name;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_TotalCount;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_SelCount;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_Info;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private MyListView listView_SearchView;
        private System.Windows.Forms.ImageList imageList_Large;
        private System.Windows.Forms.ImageList imageList_Small;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cut;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Copy;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Del;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ReName;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Edit;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Export;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AllExport;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_Search;
        private DevExpress.XtraEditors.SimpleButton simpleButton_RecycleBin;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Convert7To6;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Convert6To7;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CreateSystemLibrary;
    }
}
