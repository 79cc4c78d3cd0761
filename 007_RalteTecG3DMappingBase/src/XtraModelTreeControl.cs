/*
 * Shows the configured geodatabase servers in a DevExpress tree and lets the user browse, refresh,
 * attach and delete their contents. Construction appends one root node per configured service. A
 * double-click on a server connects it (local services silently, remote ones through a login
 * dialog) and adds its databases; InitGDBNode, InitModelNode and NewNode then add group nodes and
 * simple or complex layer nodes beneath them. Each node's Tag holds the model object for its
 * level, and the click and menu handlers choose their action by that Tag type. A right-click
 * stores the clicked node in m_ListNode for the menu handlers that run afterwards, and hasConnect
 * records one successful remote login for all servers. The delete handlers reconnect, find the
 * database by tree depth, remove the classes and their registrations, and then drop the node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.PluginEngine;
using DevExpress.XtraTreeList.Nodes;
using ObjCls = RalteTec.Geologic.Model.ObjCls;


namespace RalteTec.G3DMappingBase
{
    /// <summary>
    /// The tree built here has these levels: server, database, group, layer and, under a complex
    /// layer, sub-layer. Each node's Tag holds that level's model object, and the object's
    /// m_treeNode points back to the node.
    /// </summary>
    public class XtraModelTreeControl : XtraUserControl
    {
        /// <summary>
        /// Holds the image collection, bar manager and popup menus created with it in
        /// InitializeComponent; Dispose releases them through this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The control's only tree: one column with hidden headers, multi-select on, and a per-node
        /// icon set through StateImageIndex from imageCollection1.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Code below picks icons by numeric index into this collection (23 for a server, 0 for a
        /// database, 25 for refresh, and others in InitGDBNode and GetImageIndexByLayerType), so
        /// reordering its images changes which icon each node shows.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRefresh;
        /// <summary>
        /// Shown on a right-click over empty tree space; its one item rebuilds the whole server
        /// list.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenuRefresh;
        /// <summary>
        /// Shown for a right-clicked local server node; it offers refresh and attaching database
        /// files.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenuServerLocal;
        /// <summary>
        /// Shown for a right-clicked database node; its item rebuilds that database's group and
        /// layer nodes.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenuDB;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRefreshLocal;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRefreshDB;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        /// <summary>
        /// Shown when exactly one layer node, simple or complex, is right-clicked.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenuDelete;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAllDelete;
        /// <summary>
        /// Shown when two or more nodes are selected and every one of them is a layer node.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenuAllDelete;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAddGDB;
        /// <summary>
        /// Shown for a right-clicked remote server node; it offers refresh only.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenuServerOther;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRefreshServer;

        // 地质填图的目录结构
        private GMCatalog m_catalog; 

        // 右键菜单选中的节点
        TreeListNode m_ListNode;

        //hasConnect为true说明了已经输入了用户名和密码连接到数据库了
        bool hasConnect;
        
        /// <summary>
        /// The designer controls are built first because InitCatalog appends nodes to treeList1,
        /// which exists only once InitializeComponent has run.
        /// </summary>
        public XtraModelTreeControl(IApplication hook)
        {
            // This is one flag for the whole control, not one per server. After any remote server
            // logs in, a later remote server with a stored user connects silently with it, and
            // one without a stored user still shows the login dialog.
            hasConnect = false;
            this.InitializeComponent();

            InitCatalog();
        }

        /// <summary>
        /// Standard designer dispose: the components container is disposed only when disposing is
        /// true, then the base control disposes itself and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Designer-generated layout. Besides building the widgets, it wires the tree's DoubleClick
        /// to doubleClickNode and MouseUp to TreeListClick, binds each menu item's ItemClick to its
        /// handler below, and loads imageCollection1 from the resource stream.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraModelTreeControl));
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItemRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRefreshLocal = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRefreshDB = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAllDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAddGDB = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRefreshServer = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuRefresh = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuServerLocal = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuDB = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuDelete = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuAllDelete = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuServerOther = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuServerLocal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAllDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuServerOther)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList1
            // 
            this.treeList1.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.SteelBlue;
            this.treeList1.Appearance.FocusedCell.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.treeList1.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.treeList1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.Location = new System.Drawing.Point(0, 0);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.AllowIncrementalSearch = true;
            this.treeList1.OptionsSelection.MultiSelect = true;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowRoot = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.Size = new System.Drawing.Size(287, 592);
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.TabIndex = 0;
            this.treeList1.DoubleClick += new System.EventHandler(this.doubleClickNode);
            this.treeList1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TreeListClick);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "treeListColumn1";
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.MinWidth = 49;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "Png_GDataBase_16.png");
            this.imageCollection1.Images.SetKeyName(1, "单元格.png");
            this.imageCollection1.Images.SetKeyName(2, "等高线.png");
            this.imageCollection1.Images.SetKeyName(3, "地球化学.png");
            this.imageCollection1.Images.SetKeyName(4, "地球物理.png");
            this.imageCollection1.Images.SetKeyName(5, "地形图.png");
            this.imageCollection1.Images.SetKeyName(6, "地质体.png");
            this.imageCollection1.Images.SetKeyName(7, "断层.png");
            this.imageCollection1.Images.SetKeyName(8, "剖面.png");
            this.imageCollection1.Images.SetKeyName(9, "实际材料图.png");
            this.imageCollection1.Images.SetKeyName(10, "通用数据.png");
            this.imageCollection1.Images.SetKeyName(11, "野外路线.png");
            this.imageCollection1.Images.SetKeyName(12, "注记.png");
            this.imageCollection1.Images.SetKeyName(13, "柱状图.png");
            this.imageCollection1.Images.SetKeyName(14, "钻孔.png");
            this.imageCollection1.Images.SetKeyName(15, "地质面.png");
            this.imageCollection1.Images.SetKeyName(16, "Png_SfClsPnt_16.png");
            this.imageCollection1.Images.SetKeyName(17, "Png_SfClsLin_16.png");
            this.imageCollection1.Images.SetKeyName(18, "Png_SfClsReg_16.png");
            this.imageCollection1.Images.SetKeyName(19, "Png_SfClsSurface_16.png");
            this.imageCollection1.Images.SetKeyName(20, "Png_SfClsEntity_16.png");
            this.imageCollection1.Images.SetKeyName(21, "Png_SfClsLin3D_16.png");
            this.imageCollection1.Images.SetKeyName(22, "Png_ACls_16.png");
            this.imageCollection1.Images.SetKeyName(23, "Png_GDBServer_16.png");
            this.imageCollection1.Images.SetKeyName(24, "Png_ACls_16.png");
            this.imageCollection1.Images.SetKeyName(25, "Refresh_16.png");
            this.imageCollection1.Images.SetKeyName(26, "Png_ACls_16.png");
            this.imageCollection1.Images.SetKeyName(27, "Png_Close_16.png");
            this.imageCollection1.Images.SetKeyName(28, "Png_DeleteMap_16.png");
            this.imageCollection1.Images.SetKeyName(29, "Png_DocumentNew_16.png");
            this.imageCollection1.Images.SetKeyName(30, "Png_GDataBase_16.png");
            this.imageCollection1.Images.SetKeyName(31, "Png_GDBServer_16.png");
            this.imageCollection1.Images.SetKeyName(32, "Png_GraphicsView_16.png");
            this.imageCollection1.Images.SetKeyName(33, "Png_MapAttr_16.png");
            this.imageCollection1.Images.SetKeyName(34, "Png_RalteTecCatalog_16.png");
            this.imageCollection1.Images.SetKeyName(35, "Png_MapView_16.png");
            this.imageCollection1.Images.SetKeyName(36, "Png_New_16.png");
            this.imageCollection1.Images.SetKeyName(37, "Png_NodeActive_16.png");
            this.imageCollection1.Images.SetKeyName(38, "Png_NodeEditable_16.png");
            this.imageCollection1.Images.SetKeyName(39, "Png_NodeIndeterminate_16.png");
            this.imageCollection1.Images.SetKeyName(40, "Png_NodeUnVisible_16.png");
            this.imageCollection1.Images.SetKeyName(41, "Png_NodeVisible_16.png");
            this.imageCollection1.Images.SetKeyName(42, "Png_Open_16.png");
            this.imageCollection1.Images.SetKeyName(43, "Png_Save_16.png");
            this.imageCollection1.Images.SetKeyName(44, "Png_SaveAs_16.png");
            this.imageCollection1.Images.SetKeyName(45, "Png_SceneView_16.png");
            this.imageCollection1.Images.SetKeyName(46, "Png_SfClsEntity_16.png");
            this.imageCollection1.Images.SetKeyName(47, "Png_SfClsLin_16.png");
            this.imageCollection1.Images.SetKeyName(48, "Png_SfClsLin3D_16.png");
            this.imageCollection1.Images.SetKeyName(49, "Png_SfClsPnt_16.png");
            this.imageCollection1.Images.SetKeyName(50, "Png_SfClsReg_16.png");
            this.imageCollection1.Images.SetKeyName(51, "Png_SfClsSurface_16.png");
            this.imageCollection1.Images.SetKeyName(52, "Png_WorkSpace_16.png");
            this.imageCollection1.Images.SetKeyName(53, "Refresh_16.png");
            this.imageCollection1.Images.SetKeyName(54, "单元格.png");
            this.imageCollection1.Images.SetKeyName(55, "等高线.png");
            this.imageCollection1.Images.SetKeyName(56, "地球化学.png");
            this.imageCollection1.Images.SetKeyName(57, "地球物理.png");
            this.imageCollection1.Images.SetKeyName(58, "地形图.png");
            this.imageCollection1.Images.SetKeyName(59, "地质面.png");
            this.imageCollection1.Images.SetKeyName(60, "地质体.png");
            this.imageCollection1.Images.SetKeyName(61, "断层.png");
            this.imageCollection1.Images.SetKeyName(62, "剖面.png");
            this.imageCollection1.Images.SetKeyName(63, "实际材料图.png");
            this.imageCollection1.Images.SetKeyName(64, "添加二维.png");
            this.imageCollection1.Images.SetKeyName(65, "添加模型.png");
            this.imageCollection1.Images.SetKeyName(66, "添加三维.png");
            this.imageCollection1.Images.SetKeyName(67, "通用数据.png");
            this.imageCollection1.Images.SetKeyName(68, "野外路线.png");
            this.imageCollection1.Images.SetKeyName(69, "注记.png");
            this.imageCollection1.Images.SetKeyName(70, "柱状图.png");
            this.imageCollection1.Images.SetKeyName(71, "钻孔.png");
            this.imageCollection1.Images.SetKeyName(72, "Png_Unknown_16.png");
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemRefresh,
            this.barButtonItemRefreshLocal,
            this.barButtonItemRefreshDB,
            this.barButtonItemDelete,
            this.barButtonItemAllDelete,
            this.barButtonItem1,
            this.barButtonItemAddGDB,
            this.barButtonItemRefreshServer});
            this.barManager1.MaxItemId = 8;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(287, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 592);
            this.barDockControlBottom.Size = new System.Drawing.Size(287, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 592);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(287, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 592);
            // 
            // barButtonItemRefresh
            // 
            this.barButtonItemRefresh.Caption = "刷新\r\n";
            this.barButtonItemRefresh.Id = 0;
            this.barButtonItemRefresh.ImageIndex = 25;
            this.barButtonItemRefresh.Name = "barButtonItemRefresh";
            this.barButtonItemRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRefresh_ItemClick);
            // 
            // barButtonItemRefreshLocal
            // 
            this.barButtonItemRefreshLocal.Caption = "刷新";
            this.barButtonItemRefreshLocal.Id = 1;
            this.barButtonItemRefreshLocal.ImageIndex = 25;
            this.barButtonItemRefreshLocal.Name = "barButtonItemRefreshLocal";
            this.barButtonItemRefreshLocal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRefreshLocal_ItemClick);
            // 
            // barButtonItemRefreshDB
            // 
            this.barButtonItemRefreshDB.Caption = "刷新";
            this.barButtonItemRefreshDB.Id = 2;
            this.barButtonItemRefreshDB.ImageIndex = 25;
            this.barButtonItemRefreshDB.Name = "barButtonItemRefreshDB";
            this.barButtonItemRefreshDB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRefreshDB_ItemClick);
            // 
            // barButtonItemDelete
            // 
            this.barButtonItemDelete.Caption = "删除";
            this.barButtonItemDelete.Id = 3;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelete_ItemClick);
            // 
            // barButtonItemAllDelete
            // 
            this.barButtonItemAllDelete.Caption = "全部删除";
            this.barButtonItemAllDelete.Id = 4;
            this.barButtonItemAllDelete.Name = "barButtonItemAllDelete";
            this.barButtonItemAllDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAllDelete_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "附加数据库";
            this.barButtonItem1.Id = 5;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItemAddGDB
            // 
            this.barButtonItemAddGDB.Caption = "附加数据库";
            this.barButtonItemAddGDB.Id = 6;
            this.barButtonItemAddGDB.ImageIndex = 0;
            this.barButtonItemAddGDB.Name = "barButtonItemAddGDB";
            this.barButtonItemAddGDB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAddGDB_ItemClick);
            // 
            // barButtonItemRefreshServer
            // 
            this.barButtonItemRefreshServer.Caption = "刷新";
            this.barButtonItemRefreshServer.Id = 7;
            this.barButtonItemRefreshServer.ImageIndex = 25;
            this.barButtonItemRefreshServer.Name = "barButtonItemRefreshServer";
            this.barButtonItemRefreshServer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRefreshServer_ItemClick);
            // 
            // popupMenuRefresh
            // 
            this.popupMenuRefresh.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRefresh)});
            this.popupMenuRefresh.Manager = this.barManager1;
            this.popupMenuRefresh.Name = "popupMenuRefresh";
            // 
            // popupMenuServerLocal
            // 
            this.popupMenuServerLocal.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRefreshLocal),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAddGDB)});
            this.popupMenuServerLocal.Manager = this.barManager1;
            this.popupMenuServerLocal.Name = "popupMenuServerLocal";
            // 
            // popupMenuDB
            // 
            this.popupMenuDB.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRefreshDB)});
            this.popupMenuDB.Manager = this.barManager1;
            this.popupMenuDB.Name = "popupMenuDB";
            // 
            // popupMenuDelete
            // 
            this.popupMenuDelete.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete)});
            this.popupMenuDelete.Manager = this.barManager1;
            this.popupMenuDelete.Name = "popupMenuDelete";
            // 
            // popupMenuAllDelete
            // 
            this.popupMenuAllDelete.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAllDelete)});
            this.popupMenuAllDelete.Manager = this.barManager1;
            this.popupMenuAllDelete.Name = "popupMenuAllDelete";
            // 
            // popupMenuServerOther
            // 
            this.popupMenuServerOther.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRefreshServer)});
            this.popupMenuServerOther.Manager = this.barManager1;
            this.popupMenuServerOther.Name = "popupMenuServerOther";
            // 
            // XtraModelTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "XtraModelTreeControl";
            this.Size = new System.Drawing.Size(287, 592);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuServerLocal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAllDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuServerOther)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 初始化服务器节点
        /// </summary>
        private void InitCatalog()
        {
            // A new catalog is made on every call. The refresh-all handler clears the tree first,
            // so the old catalog and its server objects go away with the old nodes.
            m_catalog = new GMCatalog();

            // 遍历每个服务器
            for (int index = 0; index < RalteTec.GeoDataBase.Config.SvcConfig.Count; ++index)
            {
                // Adds one GMServer and one root node per configured service, in configuration
                // order. No database is opened here; that waits for a double-click on the server
                // node.
                SvcInfo svrInfo = RalteTec.GeoDataBase.Config.SvcConfig.Get(index);
                GMServer gsvr = new GMServer();
                gsvr.m_name = svrInfo.Name;
                gsvr.m_linkType = svrInfo.Type;
                // A parent of -1 appends the node at the root level.
                TreeListNode svrNode = treeList1.AppendNode(new object[]{svrInfo.Name}, -1); // 添加到treeview上
                svrNode.StateImageIndex = 23;
                // Node and model point at each other. The click handlers test the Tag type to
                // choose menus and actions, and m_treeNode lets the model find its node.
                svrNode.Tag = gsvr;
                gsvr.m_treeNode = svrNode;
                m_catalog.m_GeoServerList.Add(gsvr);
            }
        }
        #region TreeList双击事件
        /// <summary>
        /// Only server nodes react to a double-click; other nodes and empty space are ignored.
        /// Double-clicking a server again re-runs InitServerNode, which adds only databases not yet
        /// shown under it.
        /// </summary>
        private void doubleClickNode(object sender, EventArgs e)
        {
            // The event arguments are read as mouse arguments to get the click position for the
            // hit test.
            MouseEventArgs me = (MouseEventArgs)e;
            TreeListHitInfo nptemp = treeList1.CalcHitInfo(me.Location);
            TreeListNode node = nptemp.Node;
            if (node == null) return;
            if (node.Tag is GMServer)
            {
                InitServerNode(node);
            }
        }

        /// <summary>
        /// 初始化服务器节点
        /// </summary>
        /// <param name="serverNode"></param>
        private void InitServerNode(TreeListNode serverNode)
        {
            //如果该服务器还没有连接，就先连接，然后初始化节点
            GMServer serverInfo = serverNode.Tag as GMServer;
            DataBase dbTemp = null;
            // A new Server object is made for each call, so the connection it holds belongs to
            // this call only.
            RalteTec.GeoDataBase.Server tempSer = new RalteTec.GeoDataBase.Server();
            // Local servers connect under a fixed service name with an empty user and password and
            // never show the login dialog.
            if (serverInfo.m_linkType == ConnectType.Local)
                tempSer.Connect("RalteTecLocal", "", "");
            else
            {
                // The login dialog appears while no remote login has succeeded yet in this
                // control, or when this server has no stored user.
                if (hasConnect == false || string.IsNullOrEmpty(serverInfo.m_strUser))
                {
                    XtraFormConnect conn = new XtraFormConnect();
                    conn.Text = "连接到" + serverInfo.m_name;
                    // The dialog is modal, so the code continues only after it closes. If the user
                    // does not confirm with OK, no Connect call is made, and the HasConnect test
                    // below decides whether anything is listed.
                    conn.ShowDialog();
                    if (conn.m_ClickOkButton == true)
                    {
                        // The typed credentials are stored on the GMServer before the connect
                        // attempt, so later silent reconnects and the refresh and delete handlers
                        // can reuse them.
                        serverInfo.m_strUser = conn.m_strUser;
                        serverInfo.m_strPassword = conn.m_strPassword;
                        bool bconnect = tempSer.Connect(serverInfo.m_name, serverInfo.m_strUser, serverInfo.m_strPassword);
                        //如果这两项中任何一项为null，都不会连接成功
                        if (bconnect == true)
                        {
                            conn.m_ClickOkButton = false; //这个是为了在前面那个if语句中的变量能在这断开，若为true，则一直跳到这个里面
                            hasConnect = true;//这个是为了在打开GDB库的时候判断该服务器是否有权限访问
                            MessageBox.Show("连接成功");
                        }
                        else
                        {
                            MessageBox.Show("用户名或者密码错误");
                            // After a failed login the stored credentials are cleared, so the
                            // next open of this server shows the login dialog again.
                            serverInfo.m_strUser = "";
                            serverInfo.m_strPassword = "";
                        }
                    }
                }
                else
                {
                    // Reconnects silently with the stored credentials. The result is not checked
                    // here; the HasConnect test below decides whether databases are listed.
                    tempSer.Connect(serverInfo.m_name, serverInfo.m_strUser, serverInfo.m_strPassword);
                }
            }

            // Everything below needs a live connection; without one, the server node is left as it
            // is.
            if (tempSer.HasConnect)
            {
                string dbName = null;
                bool bIsHaveTheSameDb = false;
                // Databases are walked by position in GDBIDs, and each name comes from GetDBName
                // for that ID.
                for (int i = 0; i < tempSer.Count; i++)
                {
                    dbName = tempSer.GetDBName(tempSer.GDBIDs[i]);
                    bIsHaveTheSameDb = false;
                    //判断treeList中是否已经有了同名的GDB文件
                    if (serverNode.HasChildren)
                    {
                        // Every child of a server node is a database node tagged with GMGroups, as
                        // added below, so the tag is read as GMGroups and compared by name.
                        // Example: if A and B are already shown and the server reports A, B and C,
                        // only C is opened and added.
                        TreeListNode currentNode = serverNode.FirstNode;
                        while (currentNode != null)
                        {
                            GMGroups tempTagFirst = currentNode.Tag as GMGroups;
                            if (dbName == tempTagFirst.m_name)
                            {
                                bIsHaveTheSameDb = true;
                                break;
                            }
                            currentNode = currentNode.NextNode;
                        }
                    }
                    if (bIsHaveTheSameDb == true)
                    {
                        continue;
                    }
                    else
                    {
                        // A database that fails to open (null) is detached from the server by
                        // name. One that returns an object but is not opened is skipped without
                        // detaching.
                        dbTemp = tempSer.OpenGDB(tempSer.GDBIDs[ i ]);
                        if (dbTemp == null)
                        {
                            tempSer.DetachGDB(dbName);
                        }
                        else if (dbTemp.HasOpened)
                        {
                            // The database node shows the database's own Name and icon 0.
                            TreeListNode groupsNode = treeList1.AppendNode(new object[]{dbTemp.Name}, serverNode);
                            groupsNode.StateImageIndex = 0; //设置数据库图片

                            GMGroups treeGMGroups = new GMGroups();
                            treeGMGroups.m_name = dbTemp.Name;
                            groupsNode.Tag = treeGMGroups;
                            treeGMGroups.m_treeNode = groupsNode;
                            // The server keeps its own list of database groups. The refresh
                            // handlers clear it together with the child nodes, so the two stay in
                            // step.
                            serverInfo.m_GeoGroupsList.Add(treeGMGroups);//应该将那个已经读好数据库加进去
                            // Builds the group and layer levels under the new database node, using
                            // the database that is still open.
                            InitGDBNode(groupsNode, treeList1, dbTemp); // 初始化数据库节点
                        }
                    }
                }
            }
        }
/// <summary>
/// 初始化GDB节点，就是在treeview根节点上加入一个节点，然后为这个节点添加子节点
/// </summary>
/// <param name="groupsNode"></param>
/// <param name="db"></param>
        private void InitGDBNode
            (TreeListNode groupsNode, TreeList treeList,DataBase db)
        {
            // Only a node tagged with GMGroups gets children; a node with any other tag is left
            // untouched.
            GMGroups groups = groupsNode.Tag as GMGroups;
            if (groups != null)
            {
                // The number and order of groups come from the GMGroups object itself; db is only
                // passed on to InitModelNode.
                for (int i = 0; i < groups.GroupCount; i++)
                {
                    GMGroup group = groups.GetGroup(i);
                    // Stays null for a root type the switch does not list, which skips that group
                    // entirely.
                    TreeListNode groupNode = null;//之前这句没有，编译说groupNode未赋值，采取初始化的方法解决
                    // Each listed root type overwrites the group's name with a fixed display
                    // caption and picks a group icon. NetBase uses the same caption and icon 11 as
                    // Roadline, so the two show identical group nodes.
                    switch (group.RootType)
                    {
                        case ObjCls.GMObjType.Roadline:
                            group.m_name = "野外路线";
                            groupNode = treeList.AppendNode(new object[] { group.m_name }, groupsNode);
                            groupNode.StateImageIndex = 11;
                            break;   
                        case ObjCls.GMObjType.HistogramPhoto:
                            group.m_name = "实际材料图";
                            groupNode = treeList.AppendNode(new object[] { group.m_name }, groupsNode);
                            groupNode.StateImageIndex = 9;
                            break;
                        case ObjCls.GMObjType.TOPOPhoto:
                            group.m_name = "地形图";
                            groupNode = treeList.AppendNode(new object[] { group.m_name }, groupsNode);
                            groupNode.StateImageIndex = 5;
                            break;
                        case ObjCls.GMObjType.Contour:
                            group.m_name = "等高线";
                            groupNode = treeList.AppendNode(new object[] { group.m_name }, groupsNode);
                            groupNode.StateImageIndex = 2;
                            break;
                        case ObjCls.GMObjType.ZoneOfDrilling:
                            group.m_name = "钻孔";
                            groupNode = treeList.AppendNode(new object[] { group.m_name }, groupsNode);
                            groupNode.StateImageIndex = 14;
                            break;
                        case ObjCls.GMObjType.ZoneOfProfile:
                            group.m_name = "剖面";
                            groupNode = treeList.AppendNode(new object[] { group.m_name }, groupsNode);
                            groupNode.StateImageIndex = 8; 
                            break;
                        case ObjCls.GMObjType.FaultLine:
                            group.m_name = "断层";
                            groupNode = treeList.AppendNode(new object[] { group.m_name }, groupsNode);
                            groupNode.StateImageIndex = 7; 
                            break;
                        case ObjCls.GMObjType.GeologicalRockLine:
                            group.m_name = "地质面";
                            groupNode = treeList.AppendNode(new object[] { group.m_name }, groupsNode);
                            groupNode.StateImageIndex = 15; 
                            break;
                        case ObjCls.GMObjType.GeologicalBody:
                            group.m_name = "地质体";
                            groupNode = treeList.AppendNode(new object[] { group.m_name }, groupsNode);
                            groupNode.StateImageIndex = 6; 
                            break;
                        case ObjCls.GMObjType.Geophysical:
                            group.m_name = "地球物理";
                            groupNode = treeList.AppendNode(new object[] { group.m_name }, groupsNode);
                            groupNode.StateImageIndex = 4; 
                            break;
                        case ObjCls.GMObjType.Geochemical:
                            group.m_name = "地球化学";
                            groupNode = treeList.AppendNode(new object[] { group.m_name }, groupsNode);
                            groupNode.StateImageIndex = 3; 
                            break;
                        case ObjCls.GMObjType.Cell:
                            group.m_name = "单元格";
                            groupNode = treeList.AppendNode(new object[] { group.m_name }, groupsNode);
                            groupNode.StateImageIndex = 1; 
                            break;
                        case ObjCls.GMObjType.NetBase:
                            group.m_name = "野外路线";
                            groupNode = treeList.AppendNode(new object[] { group.m_name }, groupsNode);
                            groupNode.StateImageIndex = 11; 
                            break;
                        case ObjCls.GMObjType.Column:
                            group.m_name = "柱状图";
                            groupNode = treeList.AppendNode(new object[] { group.m_name }, groupsNode);
                            groupNode.StateImageIndex = 13; 
                            break;
                    }
                    // Only groups that got a node are linked both ways and filled with their
                    // layers.
                    if (groupNode != null)
                    {
                        groupNode.Tag = group;
                        group.m_treeNode = groupNode;
                        InitModelNode(groupNode, db);
                    }
                }

            }
        }
/// <summary>
/// 打开GDB数据库之后，对数据库中的数据迭代
/// </summary>
/// <param name="groupNode"></param>
/// <param name="db"></param>
        private void InitModelNode(TreeListNode groupNode, DataBase db)
        {
            // A null database adds no layer nodes.
            if (db != null)
            {
                List<int> geoIDs = new List<int>();
                List<int> geoTypes = new List<int>();
                List<sbyte> geoDims = new List<sbyte>();
                // Fills three parallel lists with one entry per geological object: its ID, its
                // type and its dimension. The whole list is read again for each group node, and
                // only the matching entries are kept.
                ObjCls.BaseFunction.GetGeoData(db, ref geoIDs, ref geoTypes, ref geoDims);

                GMGroup group = groupNode.Tag as GMGroup;
                for (int i = 0; i < geoIDs.Count; i++)
                {
                    // An object belongs to this group when its type maps to the group's root type;
                    // objects of other types are left for their own groups.
                    if (group.RootType == GMRTInner.ObjType2RootType(geoTypes[i]))
                    {
                        GeoObjCls geoCls = new GeoObjCls();
                        geoCls.ConnectGDB(db);
                        // Open returns a positive value on success. On failure no node is made,
                        // but the object is still disposed.
                        int nret = geoCls.Open(geoIDs[i]);
                        if (nret > 0)
                        {
                            // 初始化一个地质对象节点
                            NewNode(geoCls, db, groupNode);
                            // Close runs only after a successful Open, while Dispose below runs
                            // for every object created.
                            geoCls.Close();
                        }
                        geoCls.Dispose();
                    }

                }

            }
        }

/// <summary>
/// 新建节点
/// </summary>
/// <param name="geoCls"></param>
/// <param name="db"></param>
/// <param name="groupNode"></param>
        private void NewNode(GeoObjCls geoCls, DataBase db, TreeListNode groupNode)
        {
            // IsEmpty returns 0 for an object that has content; an empty object adds no node.
            if (geoCls.IsEmpty() == 0)
            {
                int geoObjID = geoCls.GetGeoID();
                string url = db.URL;
                IXClsInfo pInfo;
                // IsSingle returns 1 for an object backed by one class, which becomes one simple
                // layer node. Any other object is treated as a dataset and becomes a complex layer
                // node with one simple layer child per sub-object.
                if (geoCls.IsSingle() == 1)
                {
                    // The ID is looked up first as a simple feature class. An info with ID 0 means
                    // no such class, so the annotation dataset lookup is tried next.
                    pInfo = db.GetXclsInfo(XClsType.SFeatureCls, geoObjID);
                    if (pInfo.ID == 0)
                        pInfo = db.GetXclsInfo(XClsType.AnnotationDataset, geoObjID);
                    short geoDim = geoCls.GetDim();
                    GMSimpleLayer simpleLayer = new GMSimpleLayer(geoDim,geoCls.GetGeoType());
                    simpleLayer.m_name = pInfo.Name;
                    GMRTInner.SetGMLayerOption(simpleLayer,db,geoObjID,geoCls.GetGeoType());
                    TreeListNode simpleLayerNode = treeList1.AppendNode(new object[]{ simpleLayer.m_name }, groupNode);
                    
                    simpleLayerNode.Tag = simpleLayer;
                    simpleLayer.m_treeNode = simpleLayerNode;
                    // The icon depends on the geometry of the class found under this layer's name,
                    // not on the group.
                    simpleLayerNode.StateImageIndex = GetImageIndexByLayerType(simpleLayer, db);
                }
                else
                {
                    // A complex object is looked up as a feature link class; null means no such
                    // dataset, and the method returns without adding a node.
                    pInfo = db.GetXclsInfo(XClsType.FeatureLinkClass, geoObjID);
                    if (pInfo == null)
                        return;
                    url += "/ds/";
                    url += pInfo.Name;
                    GMComplexLayer compLayer = new GMComplexLayer(geoCls.GetGeoType());
                    compLayer.m_name = pInfo.Name;
                    GMRTInner.SetGMLayerOption(compLayer, db, geoObjID, geoCls.GetGeoType());
                    TreeListNode compLayerNode = treeList1.AppendNode(new object[] { compLayer.m_name }, groupNode);
                    
                    compLayerNode.Tag = compLayer;
                    compLayer.m_treeNode = compLayerNode;
                    // A complex layer shows its group's icon, while its sub-layers get
                    // geometry-based icons below.
                    compLayerNode.StateImageIndex = groupNode.StateImageIndex;

                    List<int> subGeoObjID = new List<int>();
                    List<int> subGeoObjType = new List<int>();
                    List<sbyte> subGeoObjDim = new List<sbyte>();
                    // Fills parallel lists with the dataset's sub-object IDs, types and
                    // dimensions, which the loop reads by the same index.
                    geoCls.GetSubIDs(ref subGeoObjID, ref subGeoObjType, ref subGeoObjDim);
                    for (int i = 0; i < subGeoObjID.Count; i++)
                    {
                        pInfo = db.GetXclsInfo(XClsType.SFeatureCls, subGeoObjID[i]);
                        if (pInfo.ID == 0)
                            pInfo = db.GetXclsInfo(XClsType.AnnotationDataset, subGeoObjID[i]);
                        // A sub-object found neither as a feature class nor as an annotation
                        // dataset gets no node, and the loop moves on.
                        if (pInfo.ID == 0)
                            continue;

                        // The stored dimension is a signed byte, widened to short for the layer
                        // constructor.
                        short geoDim = subGeoObjDim[i];
                        GMSimpleLayer subSimple = new GMSimpleLayer(geoDim,subGeoObjType[i]);
                        subSimple.m_name = pInfo.Name;
                        GMRTInner.SetGMLayerOption(subSimple,db,subGeoObjID[i],subGeoObjType[i]);
                        TreeListNode subSimpleLayerNode = treeList1.AppendNode(new object[]{subSimple.m_name},compLayerNode);

                        subSimpleLayerNode.Tag = subSimple;
                        subSimple.m_treeNode = subSimpleLayerNode;
                        subSimpleLayerNode.StateImageIndex = GetImageIndexByLayerType(subSimple, db);
                    }
                }

            }
        }

        /// <summary>
        /// 通过geoType来判断类型
        /// </summary>
        /// <param name="simpleLayer"></param>
        /// <returns></returns>
        private int GetImageIndexByLayerType(GMSimpleLayer simpleLayer,DataBase db)
        {
            // Both helpers work on the same database. Whichever opens the layer by name first
            // decides the geometry type, with feature classes tried before annotations.
            SFeatureCls fcCls = new SFeatureCls(db);
            RalteTec.GeoDataBase.AnnotationCls anCls = new RalteTec.GeoDataBase.AnnotationCls(db);
            // Stays GeomNull when the name opens as neither, which falls through to -1.
            GeoObjects.GeomType type = GeoObjects.GeomType.GeomNull;
            if (fcCls.Open(simpleLayer.m_name))
            {
                type = fcCls.GeomType;
                fcCls.Close();
            }
            else if (anCls.Open(simpleLayer.m_name))
            {
                type = GeoObjects.GeomType.GeomAnno;
                anCls.Close();
            }
            // Both helpers are disposed whether or not either one opened.
            fcCls.Dispose();
            anCls.Dispose();
            switch (type)
            {
                case GeoObjects.GeomType.GeomPoint:
                    return 16;//点
                case GeoObjects.GeomType.GeomLine:
                    // Integer division by 1000 splits the layer's geoType, and a quotient of 3
                    // picks icon 21. Example: 3005 / 1000 = 3 gives 21, while 2005 / 1000 = 2
                    // gives 17.
                    if (simpleLayer.m_geoType / 1000 == 3)
                        return 21;//线三维
                    return 17;//线
                case GeoObjects.GeomType.GeomReg:
                    return 18;//面
                case GeoObjects.GeomType.GeomMultiPoint:
                    return 19;//复杂点
                case GeoObjects.GeomType.GeomMultiLine:
                    return 20;//复杂线
                case GeoObjects.GeomType.GeomAnno:
                    return 22;//注记
                default:
                    break;
            }
            // -1 is returned for GeomNull and for any geometry type not listed above.
            return -1;
        }


#endregion
#region TreeList单击事件
        /// <summary>
        /// Runs on MouseUp and picks a context menu by where the click landed and what is selected.
        /// m_ListNode is set only when exactly one node ends up selected. The single-node menu
        /// handlers read it, while the multi-delete handler reads the selection directly.
        /// </summary>
        private void TreeListClick(object sender, MouseEventArgs e)
        {
            TreeListHitInfo nptemp = treeList1.CalcHitInfo(e.Location);
            // A left click on empty space only clears the selection; a right click there also
            // offers the refresh-all menu.
            if (nptemp.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Empty && e.Button == MouseButtons.Left)
            {
                treeList1.Selection.Clear();
            }
            else if (nptemp.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Empty && e.Button == MouseButtons.Right)
            {
                treeList1.Selection.Clear();
                popupMenuRefresh.ShowPopup(treeList1.PointToScreen(e.Location));
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Right-clicking a node outside the current selection makes it the only selected
                // node. Right-clicking inside a multi-selection keeps that selection, so several
                // layers can be deleted together.
                if (!treeList1.Selection.Contains(nptemp.Node))
                {
                    treeList1.Selection.Clear();
                    treeList1.Selection.Add(nptemp.Node);
                }
                if (treeList1.Selection.Count == 1)
                {
                    // Remembered for the menu item handlers, which run after the popup closes and
                    // so cannot see which node was clicked.
                    m_ListNode = nptemp.Node;
                    // The menu depends on the Tag type: server, database and layer nodes each get
                    // their own menu, and a group node (GMGroup tag) gets none.
                    if (m_ListNode.Tag is GMServer)//判断是否为服务器结点
                    {
                        GMServer serTemp = m_ListNode.Tag as GMServer;
                        //判断当前服务器类型
                        if (serTemp.m_linkType == ConnectType.Local)
                        {
                            popupMenuServerLocal.ShowPopup(treeList1.PointToScreen(e.Location));
                        }
                        else
                        {
                            popupMenuServerOther.ShowPopup(treeList1.PointToScreen(e.Location));
                        }

                    }
                    if (m_ListNode.Tag is GMGroups)//数据库结点
                        popupMenuDB.ShowPopup(treeList1.PointToScreen(e.Location));
                    if (m_ListNode.Tag is GMSimpleLayer || m_ListNode.Tag is GMComplexLayer)
                    {
                        popupMenuDelete.ShowPopup(treeList1.PointToScreen(e.Location));
                    }
                }
                //选择多个一样的图层
                else if (treeList1.Selection.Count > 1)
                {
                    // Every selected node must be a simple or complex layer. A single server,
                    // database or group node in the selection suppresses the menu.
                    bool bIsSameChooseType = true;
                    for (int i = 0; i < treeList1.Selection.Count; i++)
                    {
                        if (!(treeList1.Selection[i].Tag is GMSimpleLayer) && 
                                !(treeList1.Selection[i].Tag is GMComplexLayer))
                        {
                            bIsSameChooseType = false;
                            break;
                        }
                    }
                    if (bIsSameChooseType == true)
                    {
                        popupMenuAllDelete.ShowPopup(treeList1.PointToScreen(e.Location));
                    }
                }
            }
        }
#endregion

        /// <summary>
        /// Rebuilds only the server level. All database, group and layer nodes disappear until each
        /// server is double-clicked again, and new GMServer objects take the place of the old ones.
        /// </summary>
        private void barButtonItemRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            treeList1.Nodes.Clear();
            InitCatalog();

        }

        /// <summary>
        /// Reached from the local server menu. The child nodes and the server's group list are
        /// cleared first, so the name check in InitServerNode finds no existing databases and every
        /// database on the server is listed again.
        /// </summary>
        private void barButtonItemRefreshLocal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_ListNode == null) return;
            m_ListNode.Nodes.Clear();
            (m_ListNode.Tag as GMServer).m_GeoGroupsList.Clear();
            InitServerNode(m_ListNode);
        

        }

        /// <summary>
        /// Rebuilds the group and layer nodes of the right-clicked database. The parent node is
        /// read as the server because database nodes are always added directly under a server node.
        /// </summary>
        private void barButtonItemRefreshDB_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_ListNode == null) return;
            GMServer serverInfo = m_ListNode.ParentNode.Tag as GMServer;
            string databaseName = (m_ListNode.Tag as GMGroups).m_name;
            DataBase dbTemp = null;
            RalteTec.GeoDataBase.Server tempSer = new RalteTec.GeoDataBase.Server();
            // Remote servers reconnect with the stored credentials, without the login dialog.
            if (serverInfo.m_linkType == ConnectType.Local)
                tempSer.Connect("RalteTecLocal", "", "");
            else
                tempSer.Connect(serverInfo.m_name, serverInfo.m_strUser, serverInfo.m_strPassword);
            dbTemp = tempSer.OpenGDB(databaseName);
           
            // The old children are removed only once the database is open, so a failed open leaves
            // the existing nodes in place. The database is closed after the rebuild.
            if (dbTemp != null && dbTemp.HasOpened)
            {
                m_ListNode.Nodes.Clear();
                // The database node's existing GMGroups tag is reused, so the groups are rebuilt
                // from the same object.
                InitGDBNode(m_ListNode, treeList1, dbTemp);
                dbTemp.Close();
            }
        
        }
        /// <summary>
        /// Deletes the right-clicked layer from its database and then removes its node. The
        /// database is found by tree depth: server, database, group, layer and, for complex layers,
        /// sub-layer.
        /// </summary>
        private void barButtonItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_ListNode == null)
                return;
            string dbName = "";//数据库名字
            DataBase dbTemp = null;
            RalteTec.GeoDataBase.Server tempSer = new RalteTec.GeoDataBase.Server();
            //0、获取服务器
            GMServer serverInfo = m_ListNode.RootNode.Tag as GMServer;
            // Connects with the stored credentials; no login dialog is shown here.
            if (serverInfo.m_linkType == ConnectType.Local)
                tempSer.Connect("RalteTecLocal", "", "");
            else
                tempSer.Connect(serverInfo.m_name, serverInfo.m_strUser, serverInfo.m_strPassword);

            //1、获取数据库名字
            if (m_ListNode.Tag is GMSimpleLayer && m_ListNode.ParentNode.Tag is GMGroup)//子节点
            {
                // A simple layer directly under a group has the database node as its grandparent.
                // Example: server, DB1, group, layer gives DB1.
                dbName = ((m_ListNode.ParentNode.ParentNode).Tag as GMGroups).m_name;
            }
            else if (m_ListNode.Tag is GMComplexLayer)//复杂图层
            {
                // A complex layer also sits directly under a group, so its grandparent is the
                // database node.
                dbName = ((m_ListNode.ParentNode.ParentNode).Tag as GMGroups).m_name;
            }
            else if (m_ListNode.Tag is GMSimpleLayer && m_ListNode.ParentNode.Tag is GMComplexLayer)
            {
                // A sub-layer inside a complex layer sits one level deeper, so its
                // great-grandparent is the database node.
                dbName = ((m_ListNode.ParentNode.ParentNode.ParentNode).Tag as GMGroups).m_name;
            }
            //2、打开数据库节点
            dbTemp = tempSer.OpenGDB(dbName);
            if (dbTemp != null && dbTemp.HasOpened)
            {
                //3、如果当前数据库已经打开
                int geoobjid = -1;//地质对象编号
                // These two helpers only test which kind of class the layer's ID names. Each is
                // closed again before its static Remove call.
                SFeatureCls sfclsTemp = new SFeatureCls(dbTemp);
                RalteTec.GeoDataBase.AnnotationCls anclsTemp = new RalteTec.GeoDataBase.AnnotationCls(dbTemp);
                if (m_ListNode.Tag is GMSimpleLayer)
                {
                    //如果只是一个简单图层
                    GMSimpleLayer tempSimple = m_ListNode.Tag as GMSimpleLayer;
                    geoobjid = tempSimple.m_geoObjID;
                    // A successful open means the ID is a simple feature class; otherwise the
                    // annotation dataset test is tried.
                    if (sfclsTemp.Open(geoobjid))
                    {
                        sfclsTemp.Close();
                        if (SFeatureCls.Remove(dbTemp, geoobjid))
                        {
                            // The geological-object registration is removed only after the class
                            // itself has been removed.
                            BaseFunction.UnregisterGeo(dbTemp, geoobjid);
                        }
                        else
                        {
                            MessageBox.Show("删除数据失败");
                            // Each failure path releases the helpers and closes the database
                            // before returning, and the tree node stays in place.
                            ReleaseGDB(sfclsTemp, anclsTemp, dbTemp);
                            return;
                        }
                    }
                    else if (anclsTemp.Open(geoobjid))
                    {
                        anclsTemp.Close();
                        if (RalteTec.GeoDataBase.AnnotationCls.Remove(dbTemp, geoobjid))
                        {
                            BaseFunction.UnregisterGeo(dbTemp, geoobjid);
                        }
                        else
                        {
                            MessageBox.Show("删除数据失败");
                            ReleaseGDB(sfclsTemp, anclsTemp, dbTemp);
                            return;
                        }
                    }
                }
                else if (m_ListNode.Tag is GMComplexLayer)//复杂图层
                {
                    // For a complex layer, each sub-layer child is removed first. The first
                    // failure ends the whole delete; sub-layers removed before it stay removed,
                    // and the tree node stays.
                    TreeListNode currentNode = m_ListNode.FirstNode;
                    while (currentNode != null)
                    {
                        //如果只是一个简单图层
                        GMSimpleLayer tempSimple = currentNode.Tag as GMSimpleLayer;
                        geoobjid = tempSimple.m_geoObjID;
                        if (sfclsTemp.Open(geoobjid))
                        {
                            sfclsTemp.Close();
                            if (SFeatureCls.Remove(dbTemp, geoobjid))
                            {
                                BaseFunction.UnregisterGeo(dbTemp, geoobjid);
                            }
                            else
                            {
                                MessageBox.Show("删除数据失败");
                                currentNode = currentNode.NextNode;
                                ReleaseGDB(sfclsTemp, anclsTemp, dbTemp);
                                return;
                            }
                        }
                        else if (anclsTemp.Open(geoobjid))
                        {
                            anclsTemp.Close();
                            if (RalteTec.GeoDataBase.AnnotationCls.Remove(dbTemp, geoobjid))
                            {
                                BaseFunction.UnregisterGeo(dbTemp, geoobjid);
                            }
                            else
                            {
                                MessageBox.Show("删除数据失败");
                                currentNode = currentNode.NextNode;
                                ReleaseGDB(sfclsTemp, anclsTemp, dbTemp);
                                return;
                            }
                        }

                        currentNode = currentNode.NextNode;
                    }

                    // Once the sub-layers are gone, the dataset's relation classes, object classes
                    // and net classes are removed, then the dataset itself, and only then its
                    // registration.
                    GMComplexLayer tempCompLayer = m_ListNode.Tag as GMComplexLayer;
                    geoobjid = tempCompLayer.m_geoObjID;
                    //删除子集里面的关系类
                    List<int> tempList = new List<int>();
                    // GetXclses returns the IDs of the given class kind inside the dataset, and a
                    // null result skips that kind. The outcome of these Remove calls does not stop
                    // the delete.
                    tempList = dbTemp.GetXclses(XClsType.RelationDataset,geoobjid);
                    if (tempList != null)
                    {
                        for (int i = 0; i < tempList.Count; i++)
                        {
                            RalteTec.GeoDataBase.RelationCls.Remove(dbTemp,(object)tempList[i]);
                        }
                    }
                    //删除子集里面的对象类
                    List<int> listTempObjClsID = new List<int>();
                    listTempObjClsID = dbTemp.GetXclses(XClsType.ObjectDataset,geoobjid);
                    if (listTempObjClsID != null)
                    {
                        for (int i = 0; i < listTempObjClsID.Count; i++)
                        {
                            ObjectCls.Remove(dbTemp, listTempObjClsID[i]);
                        }
                    }
                    //删除要素链类里面的网类
                    List<int> listTempNetClsID = new List<int>();
                    listTempNetClsID = dbTemp.GetXclses(XClsType.NetClass,geoobjid);
                    if (listTempNetClsID != null)
                    {
                        for (int i = 0; i < listTempNetClsID.Count; i++)
                        {
                            RalteTec.GeoDataBase.Net.NetCls.Remove(dbTemp,listTempNetClsID[i]);
                        }
                    
                    }
                    // Only a failure to remove the dataset itself stops the delete and keeps the
                    // node.
                    if (dbTemp.RemoveFds(geoobjid))
                    {
                        BaseFunction.UnregisterGeo(dbTemp, geoobjid);
                    }
                    else
                    {
                        MessageBox.Show("删除数据集失败");
                        ReleaseGDB(sfclsTemp, anclsTemp, dbTemp);
                        return;
                    }
                }
                // Removing the node also removes its child nodes from the tree.
                treeList1.Nodes.Remove(m_ListNode);
                sfclsTemp.Dispose();
                anclsTemp.Dispose();
                // The database is closed here on success and before each early return.
                dbTemp.Close();
            }
        
        }

        /// <summary>
        /// Deletes every layer in a multi-selection, one node at a time, with the same database
        /// lookup and removal order as the single delete.
        /// </summary>
        private void barButtonItemAllDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string dbName = "";//数据库名字
            DataBase dbTemp = null;
            // One Server object is reused and reconnected for each node, since the selected layers
            // may sit under different servers.
            RalteTec.GeoDataBase.Server tempSer = new RalteTec.GeoDataBase.Server();
            int count = treeList1.Selection.Count;

            //删除一个父节点的子集可能不止一个，但是这些子集删除之后，父节点也已经删除了，所以要删除的节点要很好的筛选一下
            List<TreeListNode> listFirst = new List<TreeListNode>();
            // Builds the work list from the selection. A node is dropped when its direct parent
            // was selected earlier, because deleting that complex layer already removes its
            // children. Example: a selection of C and then S, where S is a child of C, leaves only
            // C.
            for (int i = 0; i < count; i++)
            {
                listFirst.Add(treeList1.Selection[i]);
                for (int j = 0; j < i; j++)
			    {
			        // Only the direct parent is compared, and only with nodes at lower selection
			        // indexes.
			        if (treeList1.Selection[i].ParentNode == treeList1.Selection[j])
                    {		//如果选中的任意两个节点有祖孙关系，则删除子集的节点，因为在删除子集的时候，已经将父节点删除了
                        listFirst.Remove (treeList1.Selection [i]); 
                        break;
                    }
			    }
                
            }

            for (int i = 0; i < listFirst.Count; i++)
            {
                TreeListNode currentNode = listFirst[i];//当前要删除的gis对象
                //0、获取服务器
                GMServer serverInfo = currentNode.RootNode.Tag as GMServer;
                if (serverInfo.m_linkType == ConnectType.Local)
                    tempSer.Connect("RalteTecLocal", "", "");
                else
                    tempSer.Connect(serverInfo.m_name, serverInfo.m_strUser, serverInfo.m_strPassword);

                //1、获取数据库名字
                if (currentNode.Tag is GMSimpleLayer && currentNode.ParentNode.Tag is GMGroup)//子节点
                {
                    dbName = ((currentNode.ParentNode.ParentNode).Tag as GMGroups).m_name;
                }
                else if (currentNode.Tag is GMComplexLayer)//复杂图层
                {
                    dbName = ((currentNode.ParentNode.ParentNode).Tag as GMGroups).m_name;
                }
                else if (currentNode.Tag is GMSimpleLayer && currentNode.ParentNode.Tag is GMComplexLayer)
                {
                    dbName = ((currentNode.ParentNode.ParentNode.ParentNode).Tag as GMGroups).m_name;
                }
                //2、打开数据库节点
                dbTemp = tempSer.OpenGDB(dbName);
                // A node whose database does not open is skipped silently, and the loop moves on
                // to the next one.
                if (dbTemp != null && dbTemp.HasOpened)
                {
                    //3、如果当前数据库已经打开
                    int geoobjid = -1;//地质对象编号
                    SFeatureCls sfclsTemp = new SFeatureCls(dbTemp);
                    RalteTec.GeoDataBase.AnnotationCls anclsTemp = new RalteTec.GeoDataBase.AnnotationCls(dbTemp);
                    if (currentNode.Tag is GMSimpleLayer)
                    {
                        //如果只是一个简单图层
                        GMSimpleLayer tempSimple = currentNode.Tag as GMSimpleLayer;
                        geoobjid = tempSimple.m_geoObjID;
                        if (sfclsTemp.Open(geoobjid))
                        {
                            sfclsTemp.Close();
                            if (SFeatureCls.Remove(dbTemp, geoobjid))
                            {
                                BaseFunction.UnregisterGeo(dbTemp, geoobjid);
                            }
                            else
                            {
                                MessageBox.Show("删除数据失败");
                                ReleaseGDB(sfclsTemp, anclsTemp, dbTemp);
                                // A failed simple layer removal ends the whole operation, so later
                                // nodes in the list are not deleted.
                                return;
                            }
                        }
                        else if (anclsTemp.Open(geoobjid))
                        {
                            anclsTemp.Close();
                            if (RalteTec.GeoDataBase.AnnotationCls.Remove(dbTemp, geoobjid))
                            {
                                BaseFunction.UnregisterGeo(dbTemp, geoobjid);
                            }
                            else
                            {
                                MessageBox.Show("删除数据失败");
                                ReleaseGDB(sfclsTemp, anclsTemp, dbTemp);
                                return;
                            }
                        }
                    }
                    else if (currentNode.Tag is GMComplexLayer)//复杂图层
                    {
                        TreeListNode childNode = currentNode.FirstNode;
                        while (childNode != null)
                        {
                            //如果只是一个简单图层
                            GMSimpleLayer tempSimple = childNode.Tag as GMSimpleLayer;
                            geoobjid = tempSimple.m_geoObjID;
                            if (sfclsTemp.Open(geoobjid))
                            {
                                sfclsTemp.Close();
                                if (SFeatureCls.Remove(dbTemp, geoobjid))
                                {
                                    BaseFunction.UnregisterGeo(dbTemp, geoobjid);
                                }
                                else
                                {
                                    // A failed sub-layer removal here is reported and skipped. The
                                    // loop goes on with the next child and then with the dataset
                                    // removal.
                                    MessageBox.Show("删除数据失败");
                                    childNode = childNode.NextNode;
                                    continue;
                                }
                            }
                            else if (anclsTemp.Open(geoobjid))
                            {
                                anclsTemp.Close();
                                if (RalteTec.GeoDataBase.AnnotationCls.Remove(dbTemp, geoobjid))
                                {
                                    BaseFunction.UnregisterGeo(dbTemp, geoobjid);
                                }
                                else
                                {
                                    MessageBox.Show("删除数据失败");
                                    childNode = childNode.NextNode;
                                    continue;
                                }
                            }
                            childNode = childNode.NextNode;
                        }

                        GMComplexLayer tempCompLayer = currentNode.Tag as GMComplexLayer;
                        geoobjid = tempCompLayer.m_geoObjID;

                        List<int> tempList = new List<int>();
                        tempList = dbTemp.GetXclses(XClsType.RelationDataset, geoobjid);
                        if (tempList != null)
                        {
                            for (int j = 0; j < tempList.Count; j++)
                            {
                                RalteTec.GeoDataBase.RelationCls.Remove(dbTemp, (object)tempList[j]);
                            }
                        }
                        //删除子集里面的对象类
                        List<int> listTempObjClsID = new List<int>();
                        listTempObjClsID = dbTemp.GetXclses(XClsType.ObjectDataset, geoobjid);
                        if (listTempObjClsID != null)
                        {
                            for (int j = 0; j < listTempObjClsID.Count; j++)
                            {
                                ObjectCls.Remove(dbTemp, listTempObjClsID[j]);
                            }
                        }
                        //删除要素链类里面的网类
                        List<int> listTempNetClsID = new List<int>();
                        listTempNetClsID = dbTemp.GetXclses(XClsType.NetClass, geoobjid);
                        if (listTempNetClsID != null)
                        {
                            for (int j = 0; j < listTempNetClsID.Count; j++)
                            {
                                RalteTec.GeoDataBase.Net.NetCls.Remove(dbTemp, listTempNetClsID[j]);
                            }

                        }
                        // A failed dataset removal stops the whole multi-delete and leaves the
                        // remaining nodes untouched.
                        if (dbTemp.RemoveFds(geoobjid))
                        {
                            BaseFunction.UnregisterGeo(dbTemp, geoobjid);
                        }
                        else
                        {
                            MessageBox.Show("删除数据集失败");
                            ReleaseGDB(sfclsTemp, anclsTemp, dbTemp);
                            return;
                        }
                    }
                    // The node leaves the tree only after its data has been removed, and the
                    // helpers and database are released before the next node.
                    treeList1.Nodes.Remove(currentNode);
                    sfclsTemp.Dispose();
                    anclsTemp.Dispose();
                    dbTemp.Close();
                }
            }

        }

        /// <summary>
        /// Common cleanup for the delete handlers' early returns: both helpers are disposed and the
        /// database is closed.
        /// </summary>
        private void ReleaseGDB(SFeatureCls sfcls, RalteTec.GeoDataBase.AnnotationCls ancls, DataBase db)
        {
            sfcls.Dispose();
            ancls.Dispose();
            db.Close();
        }

        /// <summary>
        /// The file dialog runs before m_ListNode is checked, so with no remembered node the chosen
        /// files are not attached.
        /// </summary>
        private void barButtonItemAddGDB_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            XtraFormAddGDB AddGDBForm = new XtraFormAddGDB();
            AddGDBForm.ShowDialog();

            if (m_ListNode == null) return;
            GMServer serverInfo = m_ListNode.Tag as GMServer;
            RalteTec.GeoDataBase.Server tempSer = new RalteTec.GeoDataBase.Server();
            // This menu belongs to local server nodes, so only the local connection is made here.
            if (serverInfo.m_linkType == ConnectType.Local)
                tempSer.Connect("RalteTecLocal", "", "");
          

            // The dialog's name and path lists are read by the same index, so name i goes with
            // path i.
            for (int i = 0; i < AddGDBForm.strListDbName.Count; i++)
            {
                string tempDBName = AddGDBForm.strListDbName[i];
                string tempDBPath = AddGDBForm.strListDbPath[i];
                // A trailing .hdf is removed from the name before attaching. Example: Area.hdf
                // becomes Area, and a name without that ending is used as is.
                if (tempDBName.EndsWith(".hdf"))
                    tempDBName = tempDBName.Substring(0, tempDBName.Length - ".hdf".Length);
                // Attach results are not checked; the rebuild below shows whatever the server
                // lists afterwards.
                tempSer.AttachGDB(tempDBName, tempDBPath, null);
            }
             // The children and the group list are cleared so the rebuild lists every database,
             // the new ones included.
             m_ListNode.Nodes.Clear();
             (m_ListNode.Tag as GMServer).m_GeoGroupsList.Clear();
             InitServerNode(m_ListNode);
        }

        private void barButtonItemRefreshServer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This handler is the same as the local refresh but is used for remote servers. It
            // reconnects with the stored credentials, or shows the login dialog if no remote login
            // has succeeded yet or this server has no stored user.
            if (m_ListNode == null) return;
            // Clearing the child nodes and the group list together keeps the duplicate-name check
            // in InitServerNode from skipping any database.
            m_ListNode.Nodes.Clear();
            (m_ListNode.Tag as GMServer).m_GeoGroupsList.Clear();
            InitServerNode(m_ListNode);
        }




    }
}
