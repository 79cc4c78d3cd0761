namespace RalteTec.MapEditor
{
    partial class SymbolLibUI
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

                foreach (MyItem myItem in vtImages)
                {
                    if (myItem.Image != null)
                    {
                        myItem.Image.Dispose();
                    }
                }
                vtImages.Clear();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RalteTec.MapEditor.SymbolLibUI));
            this.listView1 = new RalteTec.MapEditor.MyListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.largeImageList = new System.Windows.Forms.ImageList(this.components);
            this.smallImageList = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem_Create = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Del = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Cut = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Copy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Paste = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Move = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_NewClass = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_UnClassified = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Property = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_CreateRasSymbol = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ReName = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Import = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Export = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_AllExport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Manage = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.SystemColors.Window;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader5});
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.LabelEdit = true;
            this.listView1.LargeImageList = this.largeImageList;
            this.listView1.Name = "listView1";
            this.listView1.SmallImageList = this.smallImageList;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView1_AfterLabelEdit);
            this.listView1.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView1_BeforeLabelEdit);
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            this.listView1.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.listView1_VirtualItemsSelectionRangeChanged);
            this.listView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView1_KeyPress);
            this.listView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyUp);
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseUp);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // largeImageList
            // 
            this.largeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.largeImageList, "largeImageList");
            this.largeImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // smallImageList
            // 
            this.smallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.smallImageList, "smallImageList");
            this.smallImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowItemAnimatedHighlighting = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem_Create,
            this.barButtonItem_Del,
            this.barButtonItem_Cut,
            this.barButtonItem_Copy,
            this.barButtonItem_Paste,
            this.barSubItem_Move,
            this.barButtonItem_Property,
            this.barButtonItem_CreateRasSymbol,
            this.barButtonItem_ReName,
            this.barButtonItem_UnClassified,
            this.barButtonItem_NewClass,
            this.barButtonItem_Import,
            this.barButtonItem_Export,
            this.barButtonItem_AllExport,
            this.barButtonItem_Manage});
            this.barManager1.MaxItemId = 19;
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
            // barButtonItem_Create
            // 
            resources.ApplyResources(this.barButtonItem_Create, "barButtonItem_Create");
            this.barButtonItem_Create.Id = 0;
            this.barButtonItem_Create.Name = "barButtonItem_Create";
            this.barButtonItem_Create.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemCreate_ItemClick);
            // 
            // barButtonItem_Del
            // 
            resources.ApplyResources(this.barButtonItem_Del, "barButtonItem_Del");
            this.barButtonItem_Del.Id = 1;
            this.barButtonItem_Del.Name = "barButtonItem_Del";
            this.barButtonItem_Del.ShortcutKeyDisplayString = "Del";
            this.barButtonItem_Del.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemDel_ItemClick);
            // 
            // barButtonItem_Cut
            // 
            resources.ApplyResources(this.barButtonItem_Cut, "barButtonItem_Cut");
            this.barButtonItem_Cut.Enabled = false;
            this.barButtonItem_Cut.Id = 2;
            this.barButtonItem_Cut.Name = "barButtonItem_Cut";
            this.barButtonItem_Cut.ShortcutKeyDisplayString = "Ctrl + X";
            this.barButtonItem_Cut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemCut_ItemClick);
            // 
            // barButtonItem_Copy
            // 
            resources.ApplyResources(this.barButtonItem_Copy, "barButtonItem_Copy");
            this.barButtonItem_Copy.Enabled = false;
            this.barButtonItem_Copy.Id = 3;
            this.barButtonItem_Copy.Name = "barButtonItem_Copy";
            this.barButtonItem_Copy.ShortcutKeyDisplayString = "Ctrl + C";
            this.barButtonItem_Copy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemCopy_ItemClick);
            // 
            // barButtonItem_Paste
            // 
            resources.ApplyResources(this.barButtonItem_Paste, "barButtonItem_Paste");
            this.barButtonItem_Paste.Enabled = false;
            this.barButtonItem_Paste.Id = 4;
            this.barButtonItem_Paste.Name = "barButtonItem_Paste";
            this.barButtonItem_Paste.ShortcutKeyDisplayString = "Ctrl + V";
            this.barButtonItem_Paste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemPaste_ItemClick);
            // 
            // barSubItem_Move
            // 
            resources.ApplyResources(this.barSubItem_Move, "barSubItem_Move");
            this.barSubItem_Move.Id = 5;
            this.barSubItem_Move.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_NewClass, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_UnClassified, true)});
            this.barSubItem_Move.Name = "barSubItem_Move";
            // 
            // barButtonItem_NewClass
            // 
            resources.ApplyResources(this.barButtonItem_NewClass, "barButtonItem_NewClass");
            this.barButtonItem_NewClass.Id = 13;
            this.barButtonItem_NewClass.Name = "barButtonItem_NewClass";
            this.barButtonItem_NewClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_NewClass_ItemClick);
            // 
            // barButtonItem_UnClassified
            // 
            resources.ApplyResources(this.barButtonItem_UnClassified, "barButtonItem_UnClassified");
            this.barButtonItem_UnClassified.Id = 12;
            this.barButtonItem_UnClassified.Name = "barButtonItem_UnClassified";
            this.barButtonItem_UnClassified.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_UnClassified_ItemClick);
            // 
            // barButtonItem_Property
            // 
            resources.ApplyResources(this.barButtonItem_Property, "barButtonItem_Property");
            this.barButtonItem_Property.Id = 6;
            this.barButtonItem_Property.Name = "barButtonItem_Property";
            this.barButtonItem_Property.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Property_ItemClick);
            // 
            // barButtonItem_CreateRasSymbol
            // 
            resources.ApplyResources(this.barButtonItem_CreateRasSymbol, "barButtonItem_CreateRasSymbol");
            this.barButtonItem_CreateRasSymbol.Id = 10;
            this.barButtonItem_CreateRasSymbol.Name = "barButtonItem_CreateRasSymbol";
            this.barButtonItem_CreateRasSymbol.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemCreateRasSymbol_ItemClick);
            // 
            // barButtonItem_ReName
            // 
            resources.ApplyResources(this.barButtonItem_ReName, "barButtonItem_ReName");
            this.barButtonItem_ReName.Id = 11;
            this.barButtonItem_ReName.Name = "barButtonItem_ReName";
            this.barButtonItem_ReName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ReName_ItemClick);
            // 
            // barButtonItem_Import
            // 
            resources.ApplyResources(this.barButtonItem_Import, "barButtonItem_Import");
            this.barButtonItem_Import.Id = 14;
            this.barButtonItem_Import.Name = "barButtonItem_Import";
            this.barButtonItem_Import.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Import_ItemClick);
            // 
            // barButtonItem_Export
            // 
            resources.ApplyResources(this.barButtonItem_Export, "barButtonItem_Export");
            this.barButtonItem_Export.Id = 15;
            this.barButtonItem_Export.Name = "barButtonItem_Export";
            this.barButtonItem_Export.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Export_ItemClick);
            // 
            // barButtonItem_AllExport
            // 
            resources.ApplyResources(this.barButtonItem_AllExport, "barButtonItem_AllExport");
            this.barButtonItem_AllExport.Id = 16;
            this.barButtonItem_AllExport.Name = "barButtonItem_AllExport";
            this.barButtonItem_AllExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AllExport_ItemClick);
            // 
            // barButtonItem_Manage
            // 
            resources.ApplyResources(this.barButtonItem_Manage, "barButtonItem_Manage");
            this.barButtonItem_Manage.Id = 18;
            this.barButtonItem_Manage.Name = "barButtonItem_Manage";
            this.barButtonItem_Manage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Manage_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Create),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_CreateRasSymbol),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Cut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Copy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Paste),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Del, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ReName, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_Move, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Manage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Import, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Export),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_AllExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Property, true)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // SymbolLibUI
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("SymbolLibUI.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "SymbolLibUI";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		internal RalteTec.GeoMap.SymbolLibrary symbolLib;
		private int backColor = 9;
        private RalteTec.GeoMap.SymbolGeomType geomType = RalteTec.GeoMap.SymbolGeomType.GeomTypeNone;
		private System.Guid guid = System.Guid.Empty;
		private bool isDefaultLib = false;
		private int pntLmt = 0;
		private int linLmt = 0;
		private int regLmt = 0;
		private bool isInit = false;

        private System.Collections.Generic.List<MyItem> vtImages = null;

        private MyListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ImageList smallImageList;
        private System.Windows.Forms.ImageList largeImageList;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Create;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Del;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cut;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Copy;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Paste;
        private DevExpress.XtraBars.BarSubItem barSubItem_Move;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Property;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_CreateRasSymbol;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ReName;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_NewClass;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_UnClassified;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Import;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Export;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_AllExport;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Manage;
    }
}
