using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.PluginEngine;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// 数据目录树：字段、构造函数与界面布局
    /// </summary>
    internal partial class GDBCatalog : XtraUserControl
    {
        #region 字段
        private IContainer components;
        private MyTreeList treeList1;
        private TreeListColumn treeListColumn_Name;
        private TreeListColumn treeListColumn_Key;
        private TreeListColumn treeListColumn_ID;
        private TreeListColumn treeListColumn_URL;
        private DevExpress.Utils.ImageCollection imageCollection_State;
        private BarManager barManager1;
        private Bar bar1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItem_Refresh;
        private BarButtonItem barButtonItem_Search;
        private BarButtonItem barButtonItem_ConfigDS;
        private BarButtonItem barButtonItem_DSService;
        private BarButtonItem barButtonItem_ChkDSTool;
        private Timer timer1;

        /// <summary>应用程序接口</summary>
        private IApplication app;
        /// <summary>正在批量创建节点</summary>
        private bool bIniting;
        /// <summary>焦点已切换</summary>
        private bool fireFocused;
        /// <summary>多选后选择集为空</summary>
        private bool noSelection;
        /// <summary>右键按下后等待弹起</summary>
        private bool holdOnMouseUp;
        /// <summary>取消一次焦点切换</summary>
        private bool cancelMultiSelect;

        private PopupMenu dataSourcePopMenu;
        private PopupMenu dataBasePopMenu;
        private PopupMenu spaceDataPopMenu;
        private PopupMenu defSrefPopMenu;
        private PopupMenu sRefItemPopMenu;
        private PopupMenu domainPopMenu;
        private PopupMenu domainItemPopMenu;
        private PopupMenu rulePopMenu;
        private PopupMenu logPopMenu;
        private PopupMenu logTypeMenu;
        private PopupMenu fdsPopMenu;
        private PopupMenu fdsSubPopMenu;
        private PopupMenu sfClsPopMenu;
        private PopupMenu sfClsSubPopMenu;
        private PopupMenu aClsPopMenu;
        private PopupMenu aClsSubPopMenu;
        private PopupMenu oClsPopMenu;
        private PopupMenu oClsSubPopMenu;
        private PopupMenu rClsPopMenu;
        private PopupMenu rClsSubPopMenu;
        private PopupMenu nClsPopMenu;
        private PopupMenu nClsSubPopMenu;
        private PopupMenu mapSetPopMenu;
        private PopupMenu mapSetSubPopMenu;
        private PopupMenu rasCatPopMenu;
        private PopupMenu rasCatSubPopMenu;
        private PopupMenu rasterPopMenu;
        private PopupMenu rasterSubPopMenu;
        #endregion

        /// <summary>
        /// 创建目录树并列出配置的数据源
        /// </summary>
        public GDBCatalog(IApplication app)
        {
            InitializeComponent();
            this.app = app;
            foreach (string svrName in SortDataServer())
            {
                CreateDataSourceNode(svrName);
            }
        }

        /// <summary>
        /// 目录树的当前节点
        /// </summary>
        internal TreeListNode FocusedNode
        {
            get { return treeList1.FocusedNode; }
        }

        private RalteTec.GeoDataBase.Server TryConnectDataSource(string dsName)
        {
            return TryConnectDataSource(dsName, null, null, true);
        }

        private BarItem CreatePopupMenuItem(string caption, string hint, int id)
        {
            return CreatePopupMenuItem(caption, hint, id, -1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 服务控制
        [DllImport("advapi32.dll")]
        private static extern int OpenSCManager(string lpMachineName, string lpDatabaseName, uint dwDesiredAccess);
        [DllImport("advapi32.dll")]
        private static extern int OpenService(int hSCManager, string lpServiceName, uint dwDesiredAccess);
        [DllImport("advapi32.dll")]
        private static extern bool CloseServiceHandle(int hSCObject);
        [DllImport("advapi32.dll")]
        private static extern bool QueryServiceStatus(int hService, out ServiceStatus lpServiceStatus);
        [DllImport("advapi32.dll")]
        private static extern bool ControlService(int hService, int dwControl, out ServiceStatus lpServiceStatus);
        [DllImport("advapi32.dll")]
        private static extern bool StartService(int hService, int dwNumServiceArgs, string[] lpServiceArgVectors);
        #endregion

        private void InitializeComponent()
        {
            this.components = new Container();
            this.treeList1 = new MyTreeList();
            this.treeListColumn_Name = new TreeListColumn();
            this.treeListColumn_Key = new TreeListColumn();
            this.treeListColumn_ID = new TreeListColumn();
            this.treeListColumn_URL = new TreeListColumn();
            this.imageCollection_State = new DevExpress.Utils.ImageCollection(this.components);
            this.barManager1 = new BarManager(this.components);
            this.bar1 = new Bar();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.barButtonItem_Refresh = new BarButtonItem();
            this.barButtonItem_Search = new BarButtonItem();
            this.barButtonItem_ConfigDS = new BarButtonItem();
            this.barButtonItem_DSService = new BarButtonItem();
            this.barButtonItem_ChkDSTool = new BarButtonItem();
            this.timer1 = new Timer(this.components);
            ((ISupportInitialize)(this.treeList1)).BeginInit();
            ((ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new Bar[] { this.bar1 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] { this.barButtonItem_Refresh, this.barButtonItem_Search, this.barButtonItem_ConfigDS, this.barButtonItem_DSService, this.barButtonItem_ChkDSTool });
            this.barManager1.MaxItemId = 5;
            // 
            // bar1
            // 
            this.bar1.BarName = "GDBCatalogBar";
            this.bar1.DockStyle = BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.barButtonItem_Refresh),
                new LinkPersistInfo(this.barButtonItem_Search),
                new LinkPersistInfo(this.barButtonItem_ConfigDS, true),
                new LinkPersistInfo(this.barButtonItem_DSService),
                new LinkPersistInfo(this.barButtonItem_ChkDSTool)});
            this.bar1.Text = "GDBCatalogBar";
            // 
            // barDockControlTop, Bottom, Left, Right
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            // 
            // bar items
            // 
            this.barButtonItem_Refresh.Caption = Resources.String_Refresh;
            this.barButtonItem_Refresh.Id = 0;
            this.barButtonItem_Refresh.ItemClick += new ItemClickEventHandler(this.barButtonItem_Refresh_ItemClick);
            this.barButtonItem_Search.Caption = Resources.String_Search;
            this.barButtonItem_Search.Id = 1;
            this.barButtonItem_Search.ItemClick += new ItemClickEventHandler(this.barButtonItem_Search_ItemClick);
            this.barButtonItem_ConfigDS.Caption = Resources.String_ConfigDataSource;
            this.barButtonItem_ConfigDS.Id = 2;
            this.barButtonItem_ConfigDS.ItemClick += new ItemClickEventHandler(this.barButtonItem_ConfigDS_ItemClick);
            this.barButtonItem_DSService.Caption = Resources.String_StartStoreService;
            this.barButtonItem_DSService.Id = 3;
            this.barButtonItem_DSService.ItemClick += new ItemClickEventHandler(this.barButtonItem_DSService_ItemClick);
            this.barButtonItem_ChkDSTool.Caption = Resources.String_DBCheckTool;
            this.barButtonItem_ChkDSTool.Id = 4;
            this.barButtonItem_ChkDSTool.ItemClick += new ItemClickEventHandler(this.barButtonItem_ChkDSTool_ItemClick);
            // 
            // imageCollection_State: 37 state images, in the order the node StateImageIndex values use
            // 
            for (int i = 0; i < 37; i++)
            {
                this.imageCollection_State.Images.Add(new Bitmap(16, 16));
            }
            // 
            // treeList1: column 0 name, 1 sort key, 2 ID, 3 URL
            // 
            this.treeListColumn_Name.Caption = "Name";
            this.treeListColumn_Name.FieldName = "Name";
            this.treeListColumn_Name.Name = "treeListColumn_Name";
            this.treeListColumn_Name.Visible = true;
            this.treeListColumn_Name.VisibleIndex = 0;
            this.treeListColumn_Key.Caption = "Key";
            this.treeListColumn_Key.FieldName = "Key";
            this.treeListColumn_Key.Name = "treeListColumn_Key";
            this.treeListColumn_ID.Caption = "ID";
            this.treeListColumn_ID.FieldName = "ID";
            this.treeListColumn_ID.Name = "treeListColumn_ID";
            this.treeListColumn_URL.Caption = "URL";
            this.treeListColumn_URL.FieldName = "URL";
            this.treeListColumn_URL.Name = "treeListColumn_URL";
            this.treeList1.Columns.AddRange(new TreeListColumn[] { this.treeListColumn_Name, this.treeListColumn_Key, this.treeListColumn_ID, this.treeListColumn_URL });
            this.treeList1.Dock = DockStyle.Fill;
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.StateImageList = this.imageCollection_State;
            this.treeList1.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.treeList1_BeforeExpand);
            this.treeList1.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.treeList1_BeforeFocusNode);
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            this.treeList1.SelectionChanged += new EventHandler(this.treeList1_SelectionChanged);
            this.treeList1.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList1_CellValueChanged);
            this.treeList1.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.treeList1_NodeChanged);
            this.treeList1.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.treeList1_CalcNodeDragImageIndex);
            this.treeList1.MouseDown += new MouseEventHandler(this.treeList1_MouseDown);
            this.treeList1.MouseUp += new MouseEventHandler(this.treeList1_MouseUp);
            this.treeList1.MouseDoubleClick += new MouseEventHandler(this.treeList1_MouseDoubleClick);
            this.treeList1.DragEnter += new DragEventHandler(this.treeList1_DragEnter);
            this.treeList1.DragOver += new DragEventHandler(this.treeList1_DragOver);
            this.treeList1.CustomDragDrop += new MethodInvoker(this.treeList1_CustomDragDrop);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // GDBCatalog
            // 
            this.Controls.Add(this.treeList1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "GDBCatalog";
            this.Size = new Size(280, 500);
            ((ISupportInitialize)(this.treeList1)).EndInit();
            ((ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
