/*
 * Shows the colours of one colour library as a virtual-mode list with name, number, RGB and CMYK
 * columns, and lets the user create, edit, rename, delete, cut, copy, paste and find colours. The
 * rows live in vtImages, which InitColorLibUI rebuilds from the library; the list view pulls each
 * row from it on demand through RetrieveVirtualItem. Every menu, keyboard or search command
 * changes the library and vtImages together, then updates VirtualListSize by the number of rows
 * added or removed. Owners hear about changes through the status, search-result and
 * command-finished events. Colours numbered at or below realLmt are kept out of delete, cut, edit
 * and rename.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;
using Color = RalteTec.GeoMap.Color;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 颜色库编辑窗口
    /// </summary>
    public class ColorLibUI : XtraUserControl
    {
        /// <summary>
        /// Together with allClrLmt this gives realLmt. Both are 9, so realLmt is 9 whichever branch
        /// InitColorLibUI takes.
        /// </summary>
        private const int clrLmt = 9;
        /// <summary>
        /// The limit used when the library is not the default system library. Math.Max(9, 9) in the
        /// other branch gives the same value.
        /// </summary>
        private const int allClrLmt = 9;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Runs in virtual mode from the constructor on, so its rows are supplied by
        /// listView1_RetrieveVirtualItem from vtImages rather than stored in Items.
        /// </summary>
        private MyListView listView1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.ImageList largeImageList;
        private System.Windows.Forms.ImageList smallImageList;
        private ColumnHeader noCol;
        private ColumnHeader rgbCol;
        private ColumnHeader cmykCol;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItem_CreateClr;
        private BarButtonItem barButtonItem_DelClr;
        private BarButtonItem barButtonItem_CutClr;
        private BarButtonItem barButtonItem_CopyClr;
        private BarButtonItem barButtonItem_PasteClr;
        private BarButtonItem barButtonItem_EditClr;
        private PopupMenu popupMenu1;
        private PanelControl panelControl1;
        private ColumnHeader nameCol;
        private BarButtonItem barButtonItem_Rename;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_SpecialColor;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Find;

        /// <summary>
        /// The library being shown. It is replaced by RefreshUI(ColorLibrary), and every edit
        /// command reads and writes through it.
        /// </summary>
        internal ColorLibrary clrLib;
        /// <summary>
        /// True while InitColorLibUI rebuilds the rows, so the selection-changed handlers raise no
        /// status event for the selection churn of a rebuild.
        /// </summary>
        private bool isInit = false;
        /// <summary>
        /// Colour-number threshold set in InitColorLibUI. Delete, cut and edit need a colour number
        /// above it, while label edit and the popup menu test row indices against it.
        /// </summary>
        private int realLmt = 0;
        /// <summary>
        /// Backing store of the virtual list, one MyItem per shown row, in display order. Its Count
        /// must always equal listView1.VirtualListSize, because RetrieveVirtualItem indexes it
        /// directly.
        /// </summary>
        private List<MyItem> vtImages;

        /// <summary>
        /// Delegate backing LibStatusChangedEvent. It is raised with the list view as sender after
        /// selection changes, deletions and cuts.
        /// </summary>
        LibStatusChangedHandler m_libStatusChangedHandler;
        /// <summary>
        /// 列表视图风格属性改变事件
        /// </summary>
        public event LibStatusChangedHandler LibStatusChangedEvent
        {
            // Lock-free subscription: the combined delegate is swapped in with CompareExchange,
            // and the loop retries if another thread changed the field between the read and the
            // swap, so no subscriber is lost.
            add
            {
                LibStatusChangedHandler libStatusChangedHandler = this.m_libStatusChangedHandler;
                LibStatusChangedHandler obj2;
                do
                {
                    obj2 = libStatusChangedHandler;
                    LibStatusChangedHandler value2 = (LibStatusChangedHandler)System.Delegate.Combine(obj2, value);
                    libStatusChangedHandler = System.Threading.Interlocked.CompareExchange<LibStatusChangedHandler>(ref this.m_libStatusChangedHandler, value2, obj2);
                }
                while (libStatusChangedHandler != obj2);
            }
            // Removal uses the same compare-and-swap retry loop as add, with Delegate.Remove in
            // place of Combine.
            remove
            {
                LibStatusChangedHandler libStatusChangedHandler = this.m_libStatusChangedHandler;
                LibStatusChangedHandler obj2;
                do
                {
                    obj2 = libStatusChangedHandler;
                    LibStatusChangedHandler value2 = (LibStatusChangedHandler)System.Delegate.Remove(obj2, value);
                    libStatusChangedHandler = System.Threading.Interlocked.CompareExchange<LibStatusChangedHandler>(ref this.m_libStatusChangedHandler, value2, obj2);
                }
                while (libStatusChangedHandler != obj2);
            }
        }

        /// <summary>
        /// Delegate backing SearchResultChangedEvent. It is raised only by SearchColor, with the
        /// matching list items.
        /// </summary>
        SearchResultChangedHandler m_searchResultChangedHandler;
        /// <summary>
        /// 查找结果集改变事件
        /// </summary>
        public event SearchResultChangedHandler SearchResultChangedEvent
        {
            // Same compare-and-swap loop as the status event, applied to the search-result
            // delegate.
            add
            {
                SearchResultChangedHandler searchResultChangedHandler = this.m_searchResultChangedHandler;
                SearchResultChangedHandler obj2;
                do
                {
                    obj2 = searchResultChangedHandler;
                    SearchResultChangedHandler value2 = (SearchResultChangedHandler)System.Delegate.Combine(obj2, value);
                    searchResultChangedHandler = System.Threading.Interlocked.CompareExchange<SearchResultChangedHandler>(ref this.m_searchResultChangedHandler, value2, obj2);
                }
                while (searchResultChangedHandler != obj2);
            }
            remove
            {
                SearchResultChangedHandler searchResultChangedHandler = this.m_searchResultChangedHandler;
                SearchResultChangedHandler obj2;
                do
                {
                    obj2 = searchResultChangedHandler;
                    SearchResultChangedHandler value2 = (SearchResultChangedHandler)System.Delegate.Remove(obj2, value);
                    searchResultChangedHandler = System.Threading.Interlocked.CompareExchange<SearchResultChangedHandler>(ref this.m_searchResultChangedHandler, value2, obj2);
                }
                while (searchResultChangedHandler != obj2);
            }
        }

        /// <summary>
        /// Delegate backing PopuCommandFinishedEvent. Rename, edit, delete and cut raise it with
        /// the affected list items.
        /// </summary>
        PopuCommandFinishedHandler m_popuCommandFinishedHandler;
        /// <summary>
        /// 通过列表视图菜单执行的命令结果事件
        /// </summary>
        public event PopuCommandFinishedHandler PopuCommandFinishedEvent
        {
            // Same compare-and-swap loop, applied to the command-finished delegate.
            add
            {
                PopuCommandFinishedHandler popuCommandFinishedHandler = this.m_popuCommandFinishedHandler;
                PopuCommandFinishedHandler obj2;
                do
                {
                    obj2 = popuCommandFinishedHandler;
                    PopuCommandFinishedHandler value2 = (PopuCommandFinishedHandler)System.Delegate.Combine(obj2, value);
                    popuCommandFinishedHandler = System.Threading.Interlocked.CompareExchange<PopuCommandFinishedHandler>(ref this.m_popuCommandFinishedHandler, value2, obj2);
                }
                while (popuCommandFinishedHandler != obj2);
            }
            remove
            {
                PopuCommandFinishedHandler popuCommandFinishedHandler = this.m_popuCommandFinishedHandler;
                PopuCommandFinishedHandler obj2;
                do
                {
                    obj2 = popuCommandFinishedHandler;
                    PopuCommandFinishedHandler value2 = (PopuCommandFinishedHandler)System.Delegate.Remove(obj2, value);
                    popuCommandFinishedHandler = System.Threading.Interlocked.CompareExchange<PopuCommandFinishedHandler>(ref this.m_popuCommandFinishedHandler, value2, obj2);
                }
                while (popuCommandFinishedHandler != obj2);
            }
        }

        /// <summary>
        /// The swatch bitmaps held by MyItem are not owned by the component container, so they are
        /// disposed here explicitly along with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

                foreach (MyItem item in this.vtImages)
                {
                    if (item.Image != null)
                    {
                        item.Image.Dispose();
                    }
                }
                this.vtImages.Clear();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorLibUI));
            this.listView1 = new RalteTec.MapEditor.MyListView();
            this.nameCol = new System.Windows.Forms.ColumnHeader();
            this.noCol = new System.Windows.Forms.ColumnHeader();
            this.rgbCol = new System.Windows.Forms.ColumnHeader();
            this.cmykCol = new System.Windows.Forms.ColumnHeader();
            this.largeImageList = new System.Windows.Forms.ImageList(this.components);
            this.smallImageList = new System.Windows.Forms.ImageList(this.components);
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem_CreateClr = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_DelClr = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_CutClr = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_CopyClr = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PasteClr = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_EditClr = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Rename = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_SpecialColor = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Find = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameCol,
            this.noCol,
            this.rgbCol,
            this.cmykCol});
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
            // nameCol
            // 
            resources.ApplyResources(this.nameCol, "nameCol");
            // 
            // noCol
            // 
            resources.ApplyResources(this.noCol, "noCol");
            // 
            // rgbCol
            // 
            resources.ApplyResources(this.rgbCol, "rgbCol");
            // 
            // cmykCol
            // 
            resources.ApplyResources(this.cmykCol, "cmykCol");
            // 
            // largeImageList
            // 
            this.largeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.largeImageList, "largeImageList");
            this.largeImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // smallImageList
            // 
            this.smallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.smallImageList, "smallImageList");
            this.smallImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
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
            this.barButtonItem_CreateClr,
            this.barButtonItem_DelClr,
            this.barButtonItem_CutClr,
            this.barButtonItem_CopyClr,
            this.barButtonItem_PasteClr,
            this.barButtonItem_EditClr,
            this.barButtonItem_Rename,
            this.barButtonItem_SpecialColor,
            this.barButtonItem1,
            this.barButtonItem_Find});
            this.barManager1.MaxItemId = 13;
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
            // barButtonItem_CreateClr
            // 
            resources.ApplyResources(this.barButtonItem_CreateClr, "barButtonItem_CreateClr");
            this.barButtonItem_CreateClr.Id = 0;
            this.barButtonItem_CreateClr.Name = "barButtonItem_CreateClr";
            this.barButtonItem_CreateClr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CreateClr_ItemClick);
            // 
            // barButtonItem_DelClr
            // 
            resources.ApplyResources(this.barButtonItem_DelClr, "barButtonItem_DelClr");
            this.barButtonItem_DelClr.Id = 1;
            this.barButtonItem_DelClr.Name = "barButtonItem_DelClr";
            this.barButtonItem_DelClr.ShortcutKeyDisplayString = "Del";
            this.barButtonItem_DelClr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_DelClr_ItemClick);
            // 
            // barButtonItem_CutClr
            // 
            resources.ApplyResources(this.barButtonItem_CutClr, "barButtonItem_CutClr");
            this.barButtonItem_CutClr.Id = 2;
            this.barButtonItem_CutClr.Name = "barButtonItem_CutClr";
            this.barButtonItem_CutClr.ShortcutKeyDisplayString = "Ctrl + X";
            this.barButtonItem_CutClr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CutClr_ItemClick);
            // 
            // barButtonItem_CopyClr
            // 
            resources.ApplyResources(this.barButtonItem_CopyClr, "barButtonItem_CopyClr");
            this.barButtonItem_CopyClr.Id = 3;
            this.barButtonItem_CopyClr.Name = "barButtonItem_CopyClr";
            this.barButtonItem_CopyClr.ShortcutKeyDisplayString = "Ctrl + C";
            this.barButtonItem_CopyClr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CopyClr_ItemClick);
            // 
            // barButtonItem_PasteClr
            // 
            resources.ApplyResources(this.barButtonItem_PasteClr, "barButtonItem_PasteClr");
            this.barButtonItem_PasteClr.Id = 4;
            this.barButtonItem_PasteClr.Name = "barButtonItem_PasteClr";
            this.barButtonItem_PasteClr.ShortcutKeyDisplayString = "Ctrl + V";
            this.barButtonItem_PasteClr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PasteClr_ItemClick);
            // 
            // barButtonItem_EditClr
            // 
            resources.ApplyResources(this.barButtonItem_EditClr, "barButtonItem_EditClr");
            this.barButtonItem_EditClr.Id = 5;
            this.barButtonItem_EditClr.Name = "barButtonItem_EditClr";
            this.barButtonItem_EditClr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_EditClr_ItemClick);
            // 
            // barButtonItem_Rename
            // 
            resources.ApplyResources(this.barButtonItem_Rename, "barButtonItem_Rename");
            this.barButtonItem_Rename.Id = 9;
            this.barButtonItem_Rename.Name = "barButtonItem_Rename";
            this.barButtonItem_Rename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Rename_ItemClick);
            // 
            // barButtonItem_SpecialColor
            // 
            resources.ApplyResources(this.barButtonItem_SpecialColor, "barButtonItem_SpecialColor");
            this.barButtonItem_SpecialColor.Id = 10;
            this.barButtonItem_SpecialColor.Name = "barButtonItem_SpecialColor";
            this.barButtonItem_SpecialColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SpecialColor_ItemClick);
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 11;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem_Find
            // 
            resources.ApplyResources(this.barButtonItem_Find, "barButtonItem_Find");
            this.barButtonItem_Find.Id = 12;
            this.barButtonItem_Find.Name = "barButtonItem_Find";
            this.barButtonItem_Find.ShortcutKeyDisplayString = "Ctrl + F";
            this.barButtonItem_Find.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Find_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_CreateClr),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_CutClr, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_CopyClr),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PasteClr),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Find),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_DelClr, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Rename, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_EditClr, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_SpecialColor, true)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // ColorLibUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "ColorLibUI";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #region 函数

        /// <summary>
        /// The order matters. Designer setup runs first, then the image lists are rebuilt while the
        /// view is still in normal mode, then virtual mode is wired. The rows are loaded last, once
        /// clrLib is set.
        /// </summary>
        public ColorLibUI(ColorLibrary clrLibrary)
        {
            InitializeComponent();
            this.vtImages = new List<MyItem>();
            this.InitListView(true);
            // Virtual mode is turned on only after InitListView; Items.Clear is not allowed on a
            // list view in virtual mode, so the list is emptied through VirtualListSize.
            listView1.VirtualMode = true;
            // Both virtual-mode callbacks must be attached before VirtualListSize becomes nonzero,
            // or the view would have no source for its rows.
            listView1.CacheVirtualItems += new CacheVirtualItemsEventHandler(listView1_CacheVirtualItems);
            listView1.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(listView1_RetrieveVirtualItem);
            listView1.VirtualListSize = 0;
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);

            this.clrLib = clrLibrary;
            this.InitColorLibUI();
        }

        /// <summary>
        /// 是否执行添加颜色等操作
        /// </summary>
        public bool IsInit
        {
            // Callers can set this to silence the selection-changed status events during their own
            // bulk changes, the same way InitColorLibUI does.
            get { return this.isInit; }
            set { this.isInit = value; }
        }

        /// <summary>
        /// 列表项数量
        /// </summary>
        public int Count
        {
            // The number of shown rows. It can be smaller than the library's ColorCount, because
            // invalid or missing colours are skipped when the rows are built.
            get { return vtImages.Count; }
        }

        /// <summary>
        /// 列表视图风格设置
        /// </summary>
        /// <param name="viewFlag"></param>
        public void UpdateListView(View viewFlag)
        {
            // Switches between icon, list and detail layouts. Large icons use the 48-pixel swatch
            // list, and the other views use the 32-pixel list.
            listView1.View = viewFlag;
            listView1.Refresh();
        }

        /// <summary>
        /// 获得列表视图风格
        /// </summary>
        /// <returns></returns>
        public View GetViewState()
        {
            return listView1.View;
        }

        /// <summary>
        /// Collects every row whose chosen column matches lookKey and reports them through
        /// SearchResultChangedEvent. An unrecognised searchWay falls back to the number column.
        /// With an empty key the event still fires, with an empty list.
        /// </summary>
        public void SearchColor(string searchWay, string lookKey)
        {
            if(vtImages.Count <= 0)
                return;

            List<ListViewItem> searchItems = new List<ListViewItem>();
            int subIndex = 1;
            if(searchWay == Plugin.Properties.Resources.String_SearchByNo)
            {
                subIndex = 1;
            }
            else if(searchWay == Plugin.Properties.Resources.String_SearchByRGB)
            {
                subIndex = 2;
            }
            else if(searchWay == Plugin.Properties.Resources.String_SearchByCMYK)
            {
                subIndex = 3;
            }

            for(int i = 0; i < vtImages.Count; ++i)
            {
                string strValue = "";
                ListViewItem item = vtImages[i].Item;
                // Sub-item 1 is the colour number, 2 is the "r,g,b" text and 3 is the "c,m,y,k"
                // text built in InitColorLibUI.
                strValue = item.SubItems[subIndex].Text;
                if(!string.IsNullOrEmpty(lookKey))
                {
                    bool bResult = false;
                    // A number search matches anywhere in the text: "12" finds 12, 112 and 120.
                    // RGB and CMYK searches match only a prefix, so "12" finds "120,0,0" and
                    // "12,5,5" but not "0,12,0".
                    if(subIndex == 1)
                    {
                        bResult = strValue.Contains(lookKey);
                    }
                    else
                    {
                        bResult = strValue.StartsWith(lookKey);
                    }
                    if(bResult)
                    {
                        searchItems.Add(item);
                    }
                }
            }

            if(m_searchResultChangedHandler != null)
            {
                SearchResultChangedEventArgs result = new SearchResultChangedEventArgs(0, searchItems);
                m_searchResultChangedHandler(this, result);
            }
        }

        /// <summary>
        /// Finds the next row whose column equals lookKey exactly, starting after the focused row
        /// and wrapping to the top. It focuses, scrolls to and selects only that row, and returns
        /// whether one was found. Modes 0 to 2 map to the number, RGB and CMYK columns; any other
        /// mode, an empty list or an empty key returns false.
        /// </summary>
        public bool SearchColor1(int searchMode, string lookKey)
        {
            listView1.Focus();

            bool bResult = false;
            
            if(vtImages.Count > 0 && searchMode >= 0 && searchMode <= 2)
            {
                ListViewItem fcsItem = listView1.FocusedItem;
                // With no focused row the search begins at row 0, and the wrap-around loop below
                // then has nothing left to check.
                int startIndex = fcsItem != null ? fcsItem.Index : -1;
                for(int i = startIndex + 1; i < vtImages.Count; ++i)
                {
                    string strValue = "";
                    ListViewItem item = vtImages[i].Item;
                    strValue = item.SubItems[searchMode + 1].Text;
                    if(!string.IsNullOrEmpty(lookKey))
                    {
                        if(strValue == lookKey)
                        {
                            bResult = true;
                            item.Focused = true;
                            item.EnsureVisible();
                            // 列表视图上选择的项
                            listView1.SelectedIndices.Clear();
                            listView1.SelectedIndices.Add(i);
                            break;
                        }
                    }
                }

                if(bResult == false)
                {
                    // The wrap-around pass covers rows 0 up to and including the focused row, so
                    // the focused row is tested last. With 5 rows and row 2 focused, the order is
                    // 3, 4, 0, 1, 2.
                    for(int i = 0; i < startIndex + 1; ++i)
                    {
                        string strValue = "";
                        ListViewItem item = vtImages[i].Item;
                        strValue = item.SubItems[searchMode + 1].Text;
                        if(!string.IsNullOrEmpty(lookKey))
                        {
                            if(strValue == lookKey)
                            {
                                bResult = true;
                                item.Focused = true;
                                item.EnsureVisible();
                                // 列表视图上选择的项
                                listView1.SelectedIndices.Clear();
                                listView1.SelectedIndices.Add(i);
                                break;
                            }
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 刷新颜色库界面
        /// </summary>
        public void RefreshUI()
        {
            // Rebuilds every row from the current library, dropping the selection and all cached
            // swatches.
            this.RefreshUI(this.clrLib);
        }

        /// <summary>
        /// 设置颜色库
        /// </summary>
        /// <param name="clrLibrary"></param>
        public void RefreshUI(ColorLibrary clrLibrary)
        {
            // Swapping the library also recomputes realLmt, because InitColorLibUI compares the
            // new library with the default system library.
            this.clrLib = clrLibrary;
            this.InitColorLibUI();
        }

        /// <summary>
        /// Applies a command chosen on a search-result list to this view. Each given item is
        /// matched back to its row by its colour-number Tag, those rows are selected, and focus is
        /// copied. Then operType picks the action: 0 cut, 1 copy, 2 delete, 3 rename from the
        /// focused item's text, 4 edit. Any other value only changes the selection.
        /// </summary>
        public void SearchpopupItemClick(int operType, List<ListViewItem> selItems, ListViewItem focusedItem)
        {
            if (selItems == null || selItems.Count <= 0)
            {
                return;
            }

            listView1.BeginUpdate();
            this.listView1.SelectedIndices.Clear();
            foreach (ListViewItem item in selItems)
            {
                // item.Tag is typed object, so this goes through FindItem(object), which passes
                // int tags on to the number search.
                MyItem myItem = this.FindItem(item.Tag);
                int index = this.vtImages.IndexOf(myItem);
                if (index >= 0)
                {
                    this.listView1.SelectedIndices.Add(index);
                }
            }

            // The focused search item is mapped to a library colour and then back to this view's
            // row. This is needed because the search list holds ListViewItem objects separate from
            // those in vtImages.
            Color clr = this.GetMapColor(focusedItem.Tag);

            MyItem clrItem = this.FindItem(clr);
            if (clrItem != null && focusedItem.Focused)
            {
                clrItem.Item.Focused = true;
            }
            listView1.EndUpdate();

            switch (operType)
            {
                case 0:
                    {
                        barButtonItem_CutClr_ItemClick(null, null);
                    }
                    break;
                case 1:
                    {
                        barButtonItem_CopyClr_ItemClick(null, null);
                    }
                    break;
                case 2:
                    {
                        barButtonItem_DelClr_ItemClick(null, null);
                    }
                    break;
                case 3:
                    {
                        // Rename copies the name shown in the search list into this row, writes it
                        // to the library and saves the library before notifying listeners with the
                        // changed row.
                        clrItem.Item.Text = focusedItem.Text;
                        clrItem.Item.SubItems[0].Text = focusedItem.SubItems[0].Text;
                        Color changeClr = GetMapColor(clrItem.Item.Tag);
                        if (changeClr != null)
                        {
                            changeClr.Name = clrItem.Item.Text;
                            clrLib.UpdateColor(changeClr);
                            clrLib.Save();
                            List<ListViewItem> changeItems = new List<ListViewItem>();
                            changeItems.Add(clrItem.Item);
                            if (m_popuCommandFinishedHandler != null)
                            {
                                PopuCommandFinishedEventArgs re = new PopuCommandFinishedEventArgs(1, false, changeItems);
                                m_popuCommandFinishedHandler(this, re);
                            }
                        }
                    }
                    break;
                case 4:
                    {
                        barButtonItem_EditClr_ItemClick(null, null);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 初始化列表视图
        /// </summary>
        /// <param name="bClearItem"></param>
        private void InitListView(bool bClearItem = true)
        {
            // The list is emptied by setting VirtualListSize to 0, because the view may already be
            // in virtual mode.
            if (bClearItem)
            {
                listView1.VirtualListSize = 0;
            }
            // The image lists are detached from the view before being cleared and disposed, so the
            // view never refers to a disposed list.
            listView1.SmallImageList = null;
            listView1.LargeImageList = null;
            smallImageList.Images.Clear();
            largeImageList.Images.Clear();

            largeImageList.Dispose();
            smallImageList.Dispose();
            // New image lists replace the previous ones with 32-bit depth and 48 and 32 pixel
            // swatches; like the designer lists they are owned by the component container.
            largeImageList = new System.Windows.Forms.ImageList(this.components);
            smallImageList = new System.Windows.Forms.ImageList(this.components);

            largeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            largeImageList.ImageSize = new Size(48, 48);
            largeImageList.TransparentColor = System.Drawing.Color.Transparent;
            smallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            smallImageList.ImageSize = new Size(32, 32);
            smallImageList.TransparentColor = System.Drawing.Color.Transparent;

            listView1.SmallImageList = smallImageList;
            listView1.LargeImageList = largeImageList;

            // Dropping the rows also disposes their swatch bitmaps. With bClearItem false,
            // vtImages keeps its rows and bitmaps but the new image lists start empty.
            if (bClearItem)
            {
                foreach (MyItem item in this.vtImages)
                {
                    if (item.Image != null)
                    {
                        item.Image.Dispose();
                    }
                }
                this.vtImages.Clear();
            }
        }

        /// <summary>
        /// Rebuilds vtImages from clrLib in library order. Swatches are not drawn here: each row
        /// starts with a null image, and RetrieveVirtualItem draws it the first time it is shown.
        /// </summary>
        private void InitColorLibUI()
        {
            listView1.BeginUpdate();
            this.isInit = true;

            listView1.SelectedIndices.Clear();
            Guid clrLibGuid = Guid.Empty;
            SystemLibrary syslib = SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary();
            if (syslib != null)
            {
                clrLibGuid = syslib.Guid;
            }
            // The default system library and any other library currently get the same limit,
            // because both constants are 9.
            if (this.clrLib != null && clrLibGuid == this.clrLib.GetSystemLibrary().Guid)
            {
                realLmt = Math.Max(clrLmt, allClrLmt);
            }
            else
            {
                realLmt = allClrLmt;
            }
            InitListView(true);

            // With no library, the list stays empty, since InitListView has already set
            // VirtualListSize to 0.
            if (this.clrLib != null)
            {
                //增加列表项
                int clrCount = this.clrLib.ColorCount;
                for (int i = 0; i < clrCount; ++i)
                {
                    int colorNo = this.clrLib.GetColorNo(i);
                    // Colours flagged invalid are skipped; the delete command hides colours by
                    // clearing this flag rather than removing them.
                    if (!this.clrLib.IsColorValid(colorNo))
                    {
                        continue;
                    }

                    Color clr = this.clrLib.GetColorByNo(colorNo);
                    if (clr == null)
                    {
                        continue;
                    }
                    string name = clr.Name;
                    // A colour with no name is given its number as its name and written back to
                    // the library, so the name column is never blank.
                    if (name == "")
                    {
                        clr.Name = colorNo.ToString();
                        this.clrLib.UpdateColor(clr);
                        name = clr.Name;
                    }
                    string rgbDes = "";
                    string cmykDes = "";
                    byte red = 0, green = 0, blue = 0;
                    byte c = 0, m = 0, y = 0, k = 0;
                    clr.GetCMYK(out c, out m, out y, out k);
                    clr.GetRGB(out red, out green, out blue);
                    rgbDes = red.ToString() + "," + green.ToString() + "," + blue.ToString();
                    // CMYK components are stored as 0 to 255 and shown as 0 to 100. For example,
                    // (255, 128, 0, 64) becomes "100,50,0,25".
                    cmykDes = CMYKTo100(c).ToString() + "," + CMYKTo100(m).ToString() + "," + CMYKTo100(y).ToString() + "," + CMYKTo100(k).ToString();
                    ListViewItem lvItem = new ListViewItem(new string[] { name, colorNo.ToString(), rgbDes, cmykDes }, -1);
                    // The colour number in Tag is the only link between a row and its library
                    // colour; every FindItem and GetMapColor lookup depends on it.
                    lvItem.Tag = clr.ColorNo;
                    this.vtImages.Add(new MyItem(lvItem, null));
                }

                listView1.VirtualListSize = this.vtImages.Count;
            }
            
            this.isInit = false;
            listView1.EndUpdate();
        }

        /// <summary>
        /// Builds a row the same way InitColorLibUI does, without drawing a swatch and without
        /// replacing an empty name. The caller must add the row to vtImages and raise
        /// VirtualListSize.
        /// </summary>
        private MyItem CreateListViewItem(Color clr){
            MyItem myItem = null;
            string rgbDes = "";
            string cmykDes = "";
            byte red = 0, green = 0, blue = 0;
            byte c = 0, m = 0, y = 0, k = 0;
            clr.GetCMYK(out c, out m, out y, out k);
            clr.GetRGB(out red, out green, out blue);
            rgbDes = red.ToString() + "," + green.ToString() + "," + blue.ToString();
            cmykDes = CMYKTo100(c).ToString() + "," + CMYKTo100(m).ToString() + "," + CMYKTo100(y).ToString() + "," + CMYKTo100(k).ToString();
            ListViewItem lvItem = new ListViewItem(new string[] { clr.Name, clr.ColorNo.ToString(), rgbDes, cmykDes }, -1);
            lvItem.Tag = clr.ColorNo;
            myItem = new MyItem(lvItem, null);
            return myItem;
        }

        /// <summary>
        /// Returns a new bitmap of the given size filled with the colour's RGB value. The caller
        /// owns and must dispose it; here it is stored on a MyItem.
        /// </summary>
        private Image DrawImage(Color clr, Size size)
        {
            Bitmap image = new Bitmap(size.Width, size.Height);
            Graphics g = Graphics.FromImage(image);
            g.Clear(RalteTec2Color(clr));
            g.Dispose();
            return image;
        }

        private System.Drawing.Color RalteTec2Color(Color clr)
        {
            byte red, green, blue;
            clr.GetRGB(out red, out green, out blue);
            // The three-argument FromArgb gives an opaque colour, so the swatch ignores any
            // transparency the library colour might have.
            return System.Drawing.Color.FromArgb(red, green, blue);
        }

        private Color GetMapColor(int clrNo)
        {
            Color mapClr = null;
            if (this.clrLib != null)
            {
                mapClr = this.clrLib.GetColorByNo(clrNo);
            }

            return mapClr;
        }

        /// <summary>
        /// Row tags hold boxed ints, so only an int tag is looked up; any other object gives null.
        /// </summary>
        private Color GetMapColor(object clrNo)
        {
            if (clrNo is int)
            {
                return GetMapColor(Convert.ToInt32(clrNo));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Linear scan of vtImages for the row whose tag equals the colour's number. It returns
        /// null for a null colour or when no row matches.
        /// </summary>
        private MyItem FindItem(Color color)
        {
            MyItem myItem = null;
            if (color != null)
            {
                foreach (MyItem item in this.vtImages)
                {
                    if (item.Item.Tag is int)
                    {
                        int colorNo = (int)item.Item.Tag;
                        if (color.ColorNo == colorNo)
                        {
                            myItem = item;
                            break;
                        }
                    }
                }
            }
            return myItem;
        }

        private MyItem FindItem(int colorNo)
        {
            MyItem myItem = null;
            // Colour numbers of 0 or less are never looked up and give null.
            if (colorNo > 0)
            {
                foreach (MyItem item in this.vtImages)
                {
                    if (item.Item.Tag is int)
                    {
                        if (colorNo == (int)item.Item.Tag)
                        {
                            myItem = item;
                            break;
                        }
                    }
                }
            }
            return myItem;
        }

        /// <summary>
        /// Dispatches on the runtime type: an int tag is searched as a colour number, a
        /// ListViewItem is matched by casting both tags to int, and anything else gives null.
        /// </summary>
        private MyItem FindItem(object clrNo)
        {
            if (clrNo is int)
            {
                return FindItem((int)clrNo);
            }
            else if (clrNo is ListViewItem)
            {
                MyItem item = null;
                foreach (MyItem i in vtImages)
                {
                    if ((int)i.Item.Tag == (int)(clrNo as ListViewItem).Tag)
                    {
                        item = i;
                        break;
                    }
                }

                return item;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Opens the edit dialog for one row and, on OK, writes the edited colour to the library
        /// and refreshes that row in place. Only colours numbered above realLmt can be edited; with
        /// realLmt 9, colour 10 opens the dialog while colour 9 shows a message instead.
        /// </summary>
        private void EditColor(MyItem myItem)
        {
            if (myItem != null)
            {
                ListViewItem item = myItem.Item;
                Color clr = GetMapColor(item.Tag);
                if (clr.ColorNo > realLmt)
                {
                    using (ColorEditForm form = new ColorEditForm(this.clrLib, clr, false))
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            Color editClr = form.GetColor();
                            if (editClr != null)
                            {
                                this.clrLib.UpdateColor(editClr);
                                // The swatch is redrawn at large-list size and ImageIndex is reset
                                // to -1, so RetrieveVirtualItem adds the new bitmap to both image
                                // lists the next time this row is shown.
                                Image img = DrawImage(editClr, largeImageList.ImageSize);
                                if (myItem.Image != null)
                                {
                                    myItem.Image.Dispose();
                                }
                                myItem.Image = img;
                                item.ImageIndex = -1;
                                item.Tag = editClr.ColorNo;
                                string rgbDes = "", cmykDes = "";
                                byte red = 0, green = 0, blue = 0;
                                byte c = 0, m = 0, y = 0, k = 0;
                                editClr.GetCMYK(out c, out m, out y, out k);
                                editClr.GetRGB(out red, out green, out blue);
                                rgbDes = red.ToString() + "," + green.ToString() + "," + blue.ToString();
                                cmykDes = CMYKTo100(c).ToString() + "," + CMYKTo100(m).ToString() + "," + CMYKTo100(y).ToString() + "," + CMYKTo100(k).ToString();

                                // The number column, sub-item 1, is left as it was. Only the name,
                                // RGB and CMYK texts change.
                                item.Text = editClr.Name;
                                item.SubItems[0].Text = editClr.Name;
                                item.SubItems[2].Text = rgbDes;
                                item.SubItems[3].Text = cmykDes;
                                List<ListViewItem> editItems = new List<ListViewItem>();
                                editItems.Add(item);
                                if (m_popuCommandFinishedHandler != null)
                                {
                                    PopuCommandFinishedEventArgs re = new PopuCommandFinishedEventArgs(1, false, editItems);
                                    m_popuCommandFinishedHandler(this, re);
                                }
                            }
                        }
                    }
                }
                else
                {
                    XMessageBox.Information(Plugin.Properties.Resources.String_NoLessThanNotEditable1 + realLmt.ToString() + Plugin.Properties.Resources.String_NoLessThanNotEditable2);
                }
            }
        }

        /// <summary>
        /// 在MapGIS颜色库中，颜色的CMYK编码是从0～255（相当于百分数），而界面显示的是0～100
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static int CMYKTo100(int b)
        {
            // Integer division truncates. 255 gives 100, 128 gives 50, and 1 gives 0.
            return b * 100 / 255;
        }
        #endregion

        #region 列表视图动态显示事件
        /// <summary>
        /// Keeps the image lists bounded. Once the large list holds more than 2000 swatches, every
        /// row's bitmap is disposed and its index reset, so the rows then on screen are redrawn one
        /// by one on retrieval.
        /// </summary>
        private void listView1_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            //判断是否已超过计算机的内存极限，当前取2000作为极限值
            if (listView1.LargeImageList.Images.Count > 2000)
            {
                foreach (MyItem item in this.vtImages)
                {
                    item.Item.ImageIndex = -1;
                    if (item.Image != null)
                    {
                        item.Image.Dispose();
                    }
                    item.Image = null;
                }
                listView1.LargeImageList.Images.Clear();
                listView1.SmallImageList.Images.Clear();
            }
        }

        /// <summary>
        /// Supplies the row the view asks for. It draws the swatch the first time, refreshes a
        /// stale ListViewItem, and appends the swatch to both image lists when the row has no image
        /// index yet.
        /// </summary>
        private void listView1_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            int i = e.ItemIndex;
            if ((e.Item == null) && (e.ItemIndex >= 0) && (i < this.vtImages.Count))
            {
                MyItem myItem = this.vtImages[i];
                if (myItem.Image == null && this.clrLib != null)
                {
                    int clrNo = (int)myItem.Item.Tag;
                    Color clr = this.clrLib.GetColorByNo(clrNo);
                    Image img = DrawImage(clr, largeImageList.ImageSize);
                    myItem.Image = img;
                }

                // A stored item can still report an older, larger position, for instance after
                // rows above it were deleted and it moved from 12 to 10. In that case it is
                // rebuilt from the same sub-items, image index and tag before being handed back.
                if (myItem.Item.Index > e.ItemIndex)
                {
                    List<ListViewItem.ListViewSubItem> subitems = new List<ListViewItem.ListViewSubItem>();
                    foreach (ListViewItem.ListViewSubItem subitem in myItem.Item.SubItems)
                    {
                        subitems.Add(subitem);
                    }
                    ListViewItem item2 = new ListViewItem(subitems.ToArray(), myItem.Item.ImageIndex);
                    item2.Tag = myItem.Item.Tag;
                    myItem.Item = item2;
                }

                if (myItem.Image != null)
                {
                    if (myItem.Item.ImageIndex < 0)
                    {
                        // The same bitmap is added to both lists at the same moment, so one index
                        // is valid in both the small and the large list.
                        int imgIndex = smallImageList.Images.Count;
                        smallImageList.Images.Add(myItem.Image);
                        largeImageList.Images.Add(myItem.Image);
                        myItem.Item.ImageIndex = imgIndex;
                    }
                }
                else
                {
                    myItem.Item.ImageIndex = -1;
                }
                e.Item = myItem.Item;
            }
        }

        /// <summary>
        /// Double-clicking with the left button on an already selected row opens the edit dialog
        /// for it.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ListViewItem item = listView1.GetItemAt(e.Location.X, e.Location.Y);
                if (item != null)
                {
                    if (item.Selected)
                    {
                        EditColor(FindItem(item));
                    }
                }
            }
        }

        /// <summary>
        /// Right-clicking a selected row attaches that row to every menu link's Data and focuses
        /// it. The menu opens even when the click is on empty space.
        /// </summary>
        private void listView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ListViewItem item = listView1.GetItemAt(e.Location.X, e.Location.Y);
                if ((item != null) && item.Selected)
                {
                    foreach (BarItemLink link in popupMenu1.ItemLinks)
                    {
                        link.Data = item;
                    }
                    item.Focused = true;
                }
                popupMenu1.ShowPopup(listView1.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// Label editing is blocked for the first realLmt rows by position; with realLmt 9, rows 0
        /// to 8 cannot be renamed in place.
        /// </summary>
        private void listView1_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Item >= 0 && e.Item < this.realLmt)
            {
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// Commits a rename to the library colour of the focused row. A null label, as given when
        /// the edit ends without a change, is ignored, and an empty name is rejected.
        /// </summary>
        private void listView1_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Item >= 0)
            {
                ListViewItem item = listView1.FocusedItem;
                if (item != null)
                {
                    Color clr = GetMapColor(item.Tag);
                    if ((clr != null) && (e.Label != null))
                    {
                        if (!string.IsNullOrEmpty(e.Label))
                        {
                            //不大于31个字节(最大长度有可能使用汉字)
                            byte[] strBytes = Encoding.Default.GetBytes(e.Label);
                            // The limit counts bytes in the system's default encoding, not
                            // characters. 31 ASCII characters pass, while 32 are refused and the
                            // edit is cancelled.
                            if (strBytes.Length < 32)
                            {
                                clr.Name = e.Label;
                                this.clrLib.UpdateColor(clr);
                            }
                            else
                            {
                                XMessageBox.Information(Plugin.Properties.Resources.String_ColorNameLengthNotGreaterThan31Bytes);
                                e.CancelEdit = true;
                            }
                        }
                        else
                        {
                            XMessageBox.Information(Plugin.Properties.Resources.String_ColorNameNotEmpty);
                            e.CancelEdit = true;
                        }
                    }
                }
            }
        }

        private void listView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With Control held, character 3 copies, 22 pastes, 24 cuts, 1 selects every row and 6
            // opens the find form, matching the shortcuts shown on the menu items.
            if ((ModifierKeys & Keys.Control) != Keys.None)
            {
                if (e.KeyChar == 3)
                {
                    barButtonItem_CopyClr_ItemClick(null, null);
                }
                else if (e.KeyChar == 22)
                {
                    barButtonItem_PasteClr_ItemClick(null, null);
                }
                else if (e.KeyChar == 24)
                {
                    barButtonItem_CutClr_ItemClick(null, null);
                }
                else if (e.KeyChar == 1)
                {
                    {
                        listView1.BeginUpdate();
                        listView1.SelectedIndices.Clear();
                        // In virtual mode Items.Count follows VirtualListSize, so every row index
                        // from 0 to Count minus 1 is selected inside one Begin/EndUpdate.
                        int count = listView1.Items.Count;
                        for (int i = 0; i < count; ++i)
                        {
                            listView1.SelectedIndices.Add(i);
                        }
                        listView1.EndUpdate();
                    }
                }
                else if (e.KeyChar == 6)
                {
                    barButtonItem_Find_ItemClick(null, null);
                }
            }
        }

        private void listView1_KeyUp(object sender, KeyEventArgs e)
        {
            // Key value 46 with no modifiers runs the delete command, which asks for confirmation
            // itself.
            if ((e.Modifiers == Keys.None) && (e.KeyValue == 46))
            {
                barButtonItem_DelClr_ItemClick(null, null);
            }
        }

        /// <summary>
        /// Reports the library name, total rows, selected count and focused row to the status
        /// listeners with the list view as sender, unless a rebuild is in progress.
        /// </summary>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (this.isInit)
            {
                return;
            }
            if (m_libStatusChangedHandler != null)
            {
                LibStatusChangedEventArgs result = new LibStatusChangedEventArgs(Plugin.Properties.Resources.String_ColorLibrary, vtImages.Count, listView1.SelectedIndices.Count, listView1.FocusedItem);
                m_libStatusChangedHandler(this.listView1, result);
            }
        }

        /// <summary>
        /// In virtual mode range selections arrive through this event instead of per-item events,
        /// so the same status report is raised here.
        /// </summary>
        private void listView1_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            if (this.isInit)
            {
                return;
            }
            if (m_libStatusChangedHandler != null)
            {
                LibStatusChangedEventArgs result = new LibStatusChangedEventArgs(Plugin.Properties.Resources.String_ColorLibrary, vtImages.Count, listView1.SelectedIndices.Count, listView1.FocusedItem);
                m_libStatusChangedHandler(this.listView1, result);
            }
        }
        #endregion

        #region 列表视图控件菜单点击事件
        /// <summary>
        /// Enables menu commands from the current selection. Delete, cut and copy need at least one
        /// selected row, and edit and rename need exactly one. If no selected row index is at or
        /// above realLmt, delete, cut, edit and rename are disabled while copy stays enabled. With
        /// realLmt 9, selecting rows 2 and 5 leaves only copy.
        /// </summary>
        private void popupMenu1_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (listView1.SelectedIndices.Count > 0)
            {
                barButtonItem_DelClr.Enabled = true;
                barButtonItem_CutClr.Enabled = true;
                barButtonItem_CopyClr.Enabled = true;
                if (listView1.SelectedIndices.Count == 1)
                {
                    barButtonItem_EditClr.Enabled = true;
                    barButtonItem_Rename.Enabled = true;
                }
                else
                {
                    barButtonItem_EditClr.Enabled = false;
                    barButtonItem_Rename.Enabled = false;
                }
                bool bOK = false;

                foreach (int i in listView1.SelectedIndices)
                {
                    if (i >= this.realLmt)
                    {
                        bOK = true;
                    }
                    if (bOK)
                    {
                        break;
                    }
                }
                if (!bOK)
                {
                    barButtonItem_DelClr.Enabled = false;
                    barButtonItem_CutClr.Enabled = false;
                    barButtonItem_EditClr.Enabled = false;
                    barButtonItem_Rename.Enabled = false;
                }
            }
            else
            {
                barButtonItem_DelClr.Enabled = false;
                barButtonItem_CutClr.Enabled = false;
                barButtonItem_CopyClr.Enabled = false;
                barButtonItem_EditClr.Enabled = false;
                barButtonItem_Rename.Enabled = false;
            }
            // Paste depends only on the shared clipboard: it must hold data and report mode 2.
            barButtonItem_PasteClr.Enabled = !SystemLibClipBoard.Empty && SystemLibClipBoard.Mode == 2;
        }

        /// <summary>
        /// Creates a colour through the edit dialog, seeded from the focused selected row. It adds
        /// the colour to the library and inserts a row for it, then starts label editing so the
        /// user can name it at once.
        /// </summary>
        private void barButtonItem_CreateClr_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Color clr = null;
            if (listView1.FocusedItem != null && listView1.FocusedItem.Selected)
            {
                clr = GetMapColor(listView1.FocusedItem.Tag);
            }
            ColorEditForm form = new ColorEditForm(this.clrLib, clr, true);
            if (form.ShowDialog() == DialogResult.OK)
            {
                clr = form.GetColor();
                int clrNo = form.ColorNo;
                if (clr != null && clrLib != null)
                {
                    ListViewItem newItem = null;
                    // A number at or past the library's colour count is appended with AddColor,
                    // and the number the library assigns is used as the default name. A lower
                    // number reuses that slot.
                    if (clrNo >= clrLib.ColorCount)
                    {
                        this.clrLib.AddColor(clr);
                        clr.Name = clr.ColorNo.ToString();
                        if (this.clrLib.UpdateColor(clr))
                        {
                            MyItem item = CreateListViewItem(clr);
                            newItem = item.Item;
                            this.vtImages.Add(item);
                            listView1.VirtualListSize += 1;
                            listView1.SelectedIndices.Add(this.vtImages.Count - 1);
                        }
                    }
                    else
                    {
                        clr.ColorNo = clrNo;
                        clr.Name = clr.ColorNo.ToString();
                        if (this.clrLib.UpdateColor(clr))
                        {
                            List<int> clrNos = new List<int>();
                            foreach (MyItem item in this.vtImages)
                            {
                                int no = Convert.ToInt32(item.Item.SubItems[1].Text);
                                clrNos.Add(no);
                            }
                            // The new row goes before the first trailing row with a larger number.
                            // With numbers 1, 2, 3, 5, 6 and clrNo 4, index starts at 4, moves to
                            // 3 because 4 is less than 5, and stops at row 2 (number 3), so the
                            // row is inserted between 3 and 5.
                            int index = Math.Min(clrNos.Count, clrNo);
                            for (int i = index - 1; i >= 0; --i)
                            {
                                if (clrNo >= clrNos[i])
                                {
                                    break;
                                }
                                else
                                {
                                    index = i;
                                }
                            }

                            MyItem item2 = CreateListViewItem(clr);
                            newItem = item2.Item;
                            if (index >= 0 && index < this.vtImages.Count)
                            {
                                this.vtImages.Insert(index, item2);
                            }
                            else if(index >= this.vtImages.Count)
                            {
                                this.vtImages.Add(item2);
                                index = this.vtImages.Count - 1;
                            }
                            // VirtualListSize is raised by one only after vtImages has the new
                            // row, keeping the two counts equal.
                            listView1.VirtualListSize += 1;
                            listView1.SelectedIndices.Add(index);
                        }
                    }
                    if (newItem != null)
                    {
                        newItem.BeginEdit();
                    }
                }
            }
            form.Dispose();
        }

        /// <summary>
        /// Asks for confirmation, then hides each selected colour numbered above realLmt by
        /// clearing its valid flag and removing its row, and saves the library. With realLmt 9,
        /// selecting colours 3, 12 and 15 removes two rows and leaves colour 3 in place.
        /// </summary>
        private void barButtonItem_DelClr_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int selCount = listView1.SelectedIndices.Count;
            if (selCount <= 0)
            {
                return;
            }
            if (XMessageBox.QuestionEx(Plugin.Properties.Resources.String_IsSureDeleteItems1 + selCount.ToString()
                + Plugin.Properties.Resources.String_IsSureDeleteItems2, Plugin.Properties.Resources.String_Prompt) != DialogResult.Yes)
            {
                return;
            }
            listView1.BeginUpdate();
            List<MyItem> delItems = new List<MyItem>();
            List<ListViewItem> popItems = new List<ListViewItem>();
            foreach (int index in listView1.SelectedIndices)
            {
                ListViewItem item = this.vtImages[index].Item;
                if (item.Tag is int)
                {
                    int clrNo = (int)item.Tag;
                    if (clrNo > realLmt)
                    {
                        this.clrLib.SetColorValidFlag(clrNo, false);
                        //删除项
                        popItems.Add(item);
                        delItems.Add(this.vtImages[index]);
                    }
                }
            }

            // Listeners are notified while the rows are still in vtImages. The list passed to them
            // holds only the rows actually being removed.
            if (m_popuCommandFinishedHandler != null)
            {
                PopuCommandFinishedEventArgs result = new PopuCommandFinishedEventArgs(1, true, popItems);
                m_popuCommandFinishedHandler(this, result);
            }

            selCount = 0;
            foreach (MyItem delItem in delItems)
            {
                vtImages.Remove(delItem);
                selCount++;
            }

            // The size shrinks by the number of rows removed, which can be less than the number
            // selected.
            listView1.VirtualListSize -= selCount;
            this.listView1.SelectedIndices.Clear();
            listView1.EndUpdate();
            this.clrLib.Save();
            if (m_libStatusChangedHandler != null)
            {
                LibStatusChangedEventArgs result = new LibStatusChangedEventArgs(Plugin.Properties.Resources.String_ColorLibrary, vtImages.Count, listView1.SelectedIndices.Count, listView1.FocusedItem);
                m_libStatusChangedHandler(this.listView1, result);
            }
        }

        /// <summary>
        /// Cuts the selected colours numbered above realLmt to the shared clipboard without asking.
        /// Listeners are notified first. Then only the rows whose numbers the clipboard reports as
        /// cut are removed from the view.
        /// </summary>
        private void barButtonItem_CutClr_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<Color> clrs = new List<Color>();
            List<MyItem> delItems = new List<MyItem>();
            List<ListViewItem> popItems = new List<ListViewItem>();
            foreach (int index in listView1.SelectedIndices)
            {
                ListViewItem item = this.vtImages[index].Item;
                if (item.Tag is int)
                {
                    int colorNo = (int)item.Tag;
                    if (colorNo > realLmt)
                    {
                        clrs.Add(GetMapColor(colorNo));
                        popItems.Add(item);
                        delItems.Add(this.vtImages[index]);
                    }
                }
            }

            if (popItems.Count > 0)
            {
                if (m_popuCommandFinishedHandler != null)
                {
                    PopuCommandFinishedEventArgs result = new PopuCommandFinishedEventArgs(1, true, popItems);
                    m_popuCommandFinishedHandler(this, result);
                }

                // The clipboard returns the numbers it actually cut, and finalDelItems collects
                // matching rows, which are the only ones removed below.
                List<int> delClrNos = SystemLibClipBoard.CutData(clrLib.GetSystemLibrary(), clrs);
                // When the clipboard returns null, no row is removed and no status event is
                // raised, although the command-finished event has already been sent.
                if (delClrNos != null)
                {
                    listView1.BeginUpdate();
                    List<MyItem> finalDelItems = new List<MyItem>();
                    foreach (int no in delClrNos)
                    {
                        foreach (MyItem item in delItems)
                        {
                            if (item.Item.Tag is int)
                            {
                                int colorNo = (int)item.Item.Tag;
                                if (no == colorNo)
                                {
                                    finalDelItems.Add(item);
                                    break;
                                }
                            }
                        }
                    }

                    //从vtImages中移除剪切的项
                    int delCount = 0;
                    foreach (MyItem delItem in finalDelItems)
                    {
                        this.vtImages.Remove(delItem);
                        delCount++;
                    }
                    listView1.VirtualListSize -= delCount;
                    this.listView1.SelectedIndices.Clear();
                    listView1.EndUpdate();
                    if (m_libStatusChangedHandler != null)
                    {
                        LibStatusChangedEventArgs result = new LibStatusChangedEventArgs(Plugin.Properties.Resources.String_ColorLibrary, vtImages.Count, listView1.SelectedIndices.Count, listView1.FocusedItem);
                        m_libStatusChangedHandler(this.listView1, result);
                    }
                }
            }
        }

        /// <summary>
        /// Copies every selected colour, including those at or below realLmt, since copying leaves
        /// the library unchanged.
        /// </summary>
        private void barButtonItem_CopyClr_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<Color> clrs = new List<Color>();
            foreach (int index in listView1.SelectedIndices)
            {
                clrs.Add(GetMapColor(vtImages[index].Item.Tag));
            }

            SystemLibClipBoard.CopyData(clrLib.GetSystemLibrary(), clrs);
        }

        /// <summary>
        /// Adds each clipboard colour under the library's first usable number and inserts its row
        /// at that number minus one. Free number 7, for example, is inserted at row 6. Rows past
        /// the end are appended, and all pasted rows are then selected.
        /// </summary>
        private void barButtonItem_PasteClr_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<Color> clrs = SystemLibClipBoard.ColorList;
            if (clrs != null)
            {
                listView1.BeginUpdate();
                int addCount = 0;
                List<int> selIndex = new List<int>();
                foreach (Color clr in clrs)
                {
                    // The usable numbers are fetched again for every colour, because the previous
                    // paste has just taken the first one.
                    int[] colorNos = clrLib.GetCanUseColorNos();

                    if (colorNos[0] >= clrLib.ColorCount)//没有用的颜色
                    {
                        clrLib.AddColor(clr);
                    }
                    else
                    {
                        clr.ColorNo = colorNos[0];
                    }
                    if (clrLib.UpdateColor(clr))
                    {
                        // This position assumes row i shows colour number i + 1. A number beyond
                        // the current row count falls into the append branch.
                        int index = colorNos[0] - 1;
                        MyItem item = CreateListViewItem(clr);
                        ListViewItem newItem = item.Item;
                        if (index >= 0 && index < this.vtImages.Count)
                        {
                            this.vtImages.Insert(index, item);
                            selIndex.Add(index);
                            addCount++;
                        }
                        else if (index >= this.vtImages.Count)
                        {
                            this.vtImages.Add(item);
                            selIndex.Add(this.vtImages.Count - 1);
                            addCount++;
                        }
                    }
                }
                // All pasted rows are counted and the virtual size is raised once, after vtImages
                // already holds every one of them.
                listView1.VirtualListSize += addCount;
                foreach (int index in selIndex)
                {
                    listView1.SelectedIndices.Add(index);
                }
                listView1.EndUpdate();
            }
        }

        private void barButtonItem_Find_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The find form receives this control, and its searches come back through SearchColor,
            // SearchColor1 and SearchpopupItemClick.
            FindColorFormEx.ShowForm(this);
        }

        private void barButtonItem_EditClr_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Edits the focused row, which need not be selected; EditColor ignores a null row.
            EditColor(FindItem(listView1.FocusedItem));
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 颜色库重命名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem_Rename_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Starts in-place editing of the focused row, so both label-edit handlers still apply
            // their position and length rules.
            ListViewItem item = listView1.FocusedItem;
            if (item != null)
            {
                item.BeginEdit();
            }
        }

        /// <summary>
        /// 特殊颜色设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem_SpecialColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The special-colour dialog works directly on clrLib, and the control disposes it once
            // the dialog closes.
            SpecialColorEditForm form = new SpecialColorEditForm(this.clrLib, null);
            form.ShowDialog();
            bool changed = form.HasChanged;
            form.Dispose();
        }

        #endregion
    }
}
