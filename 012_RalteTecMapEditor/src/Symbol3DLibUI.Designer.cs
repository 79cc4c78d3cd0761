namespace RalteTec.MapEditor
{
	/// <summary>
	/// Symbol3DLibUI 的摘要说明。
	/// </summary>
	public partial class Symbol3DLibUI : DevExpress.XtraEditors.XtraUserControl
	{
        private System.ComponentModel.IContainer components;
        #region 设计器创建代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            foreach (MyItem value in vtImages)
            {
                if (value.Image != null)
                    value.Image.Dispose();
            }
            vtImages.Clear();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Symbol3DLibUI));
            this.listView1 = new RalteTec.MapEditor.MyListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.imageList_Large = new System.Windows.Forms.ImageList(this.components);
            this.imageList_Small = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem_Import = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Del = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Edit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Cut = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Copy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Paste = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ReName = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem_Move = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_NewClass = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_UnClassified = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ClassManage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ResourceManage = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.FullRowSelect = true;
            this.listView1.LabelEdit = true;
            this.listView1.LargeImageList = this.imageList_Large;
            this.listView1.Name = "listView1";
            this.listView1.SmallImageList = this.imageList_Small;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView1_AfterLabelEdit);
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
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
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
            this.barButtonItem_Import,
            this.barButtonItem_Del,
            this.barButtonItem_Edit,
            this.barButtonItem1,
            this.barButtonItem_Cut,
            this.barButtonItem_Copy,
            this.barButtonItem_Paste,
            this.barButtonItem_ReName,
            this.barSubItem1,
            this.barSubItem_Move,
            this.barButtonItem_ClassManage,
            this.barButtonItem_NewClass,
            this.barButtonItem_UnClassified,
            this.barButtonItem2,
            this.barButtonItem_ResourceManage});
            this.barManager1.MaxItemId = 15;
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
            // barButtonItem_Import
            // 
            resources.ApplyResources(this.barButtonItem_Import, "barButtonItem_Import");
            this.barButtonItem_Import.Id = 0;
            this.barButtonItem_Import.Name = "barButtonItem_Import";
            this.barButtonItem_Import.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Import_ItemClick);
            // 
            // barButtonItem_Del
            // 
            resources.ApplyResources(this.barButtonItem_Del, "barButtonItem_Del");
            this.barButtonItem_Del.Id = 1;
            this.barButtonItem_Del.Name = "barButtonItem_Del";
            this.barButtonItem_Del.ShortcutKeyDisplayString = "Del";
            this.barButtonItem_Del.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Del_ItemClick);
            // 
            // barButtonItem_Edit
            // 
            resources.ApplyResources(this.barButtonItem_Edit, "barButtonItem_Edit");
            this.barButtonItem_Edit.Id = 2;
            this.barButtonItem_Edit.Name = "barButtonItem_Edit";
            this.barButtonItem_Edit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Edit_ItemClick);
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 3;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem_Cut
            // 
            resources.ApplyResources(this.barButtonItem_Cut, "barButtonItem_Cut");
            this.barButtonItem_Cut.Id = 4;
            this.barButtonItem_Cut.Name = "barButtonItem_Cut";
            this.barButtonItem_Cut.ShortcutKeyDisplayString = "Ctrl + X";
            this.barButtonItem_Cut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Cut_ItemClick);
            // 
            // barButtonItem_Copy
            // 
            resources.ApplyResources(this.barButtonItem_Copy, "barButtonItem_Copy");
            this.barButtonItem_Copy.Id = 5;
            this.barButtonItem_Copy.Name = "barButtonItem_Copy";
            this.barButtonItem_Copy.ShortcutKeyDisplayString = "Ctrl + C";
            this.barButtonItem_Copy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Copy_ItemClick);
            // 
            // barButtonItem_Paste
            // 
            resources.ApplyResources(this.barButtonItem_Paste, "barButtonItem_Paste");
            this.barButtonItem_Paste.Id = 6;
            this.barButtonItem_Paste.Name = "barButtonItem_Paste";
            this.barButtonItem_Paste.ShortcutKeyDisplayString = "Ctrl + V";
            this.barButtonItem_Paste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Paste_ItemClick);
            // 
            // barButtonItem_ReName
            // 
            resources.ApplyResources(this.barButtonItem_ReName, "barButtonItem_ReName");
            this.barButtonItem_ReName.Id = 7;
            this.barButtonItem_ReName.Name = "barButtonItem_ReName";
            this.barButtonItem_ReName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ReName_ItemClick);
            // 
            // barSubItem1
            // 
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            this.barSubItem1.Id = 8;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barSubItem_Move
            // 
            resources.ApplyResources(this.barSubItem_Move, "barSubItem_Move");
            this.barSubItem_Move.Id = 9;
            this.barSubItem_Move.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_NewClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_UnClassified, true)});
            this.barSubItem_Move.Name = "barSubItem_Move";
            // 
            // barButtonItem_NewClass
            // 
            resources.ApplyResources(this.barButtonItem_NewClass, "barButtonItem_NewClass");
            this.barButtonItem_NewClass.Id = 11;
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
            // barButtonItem_ClassManage
            // 
            resources.ApplyResources(this.barButtonItem_ClassManage, "barButtonItem_ClassManage");
            this.barButtonItem_ClassManage.Id = 10;
            this.barButtonItem_ClassManage.Name = "barButtonItem_ClassManage";
            this.barButtonItem_ClassManage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ClassManage_ItemClick);
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 13;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem_ResourceManage
            // 
            resources.ApplyResources(this.barButtonItem_ResourceManage, "barButtonItem_ResourceManage");
            this.barButtonItem_ResourceManage.Id = 14;
            this.barButtonItem_ResourceManage.Name = "barButtonItem_ResourceManage";
            this.barButtonItem_ResourceManage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ResourceManage_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Import),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Cut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Copy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Paste),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Del, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ReName, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_Move, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ClassManage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ResourceManage, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Edit, true)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // Symbol3DLibUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "Symbol3DLibUI";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private MyListView listView1;
        private System.Windows.Forms.ImageList imageList_Large;
        private System.Windows.Forms.ImageList imageList_Small;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Import;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Del;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Edit;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cut;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Copy;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Paste;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ReName;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem_Move;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_NewClass;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_UnClassified;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ClassManage;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ResourceManage;
    }
}
