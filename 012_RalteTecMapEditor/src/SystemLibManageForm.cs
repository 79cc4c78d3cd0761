/*
 * Lets the user browse and maintain system libraries. A tree lists each system library with its 2D
 * symbol, 3D symbol, color and font libraries, and the right-hand panel shows one library view at
 * a time. Focusing a tree node resolves that node's library on first use and caches it in the node
 * Tag, hides every other view, and shows a view that is created once and then reused; the search
 * bar is set up for that kind of library. A search asks the visible view to search, hides it, and
 * shows listView_SearchView, a virtual list whose rows come from vtImages as results arrive
 * through SearchResultChangedEvent and whose images are drawn only when a row is fetched. Commands
 * on result rows go back to the owning view through the numeric type from GetTypeByNode, the view
 * answers through PopuCommandFinishedEvent, item and class changes are passed on to views that
 * SameLib says show the same library, and backClrNo, typeFlag, isUpdating and isChanged are the
 * state these handlers share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using RalteTec.PluginEngine;
using RALTETEC = RalteTec.UI.Controls;
using System.IO;
using RalteTec.MapEditor.Plugin.Properties;
using Color = System.Drawing.Color;


namespace RalteTec.MapEditor
{
    /// <summary>
    /// SystemLibManageForm
    /// </summary>
    public partial class SystemLibManageForm : XtraForm
    {
        /// <summary>
        /// Color number used as the background of every library view and passed to symbol drawing.
        /// The constructor writes this starting value into the color selector and then reads it
        /// back, so the field ends up holding whatever number the selector actually accepted.
        /// colorSelectUserControl1_SelectColorChangedEvent replaces it, and
        /// LibraryUI_VisibleChanged pushes it to a view that was hidden when it changed.
        /// </summary>
        private int backClrNo = 9;
        /// <summary>
        /// Host application handed to the constructor; it is stored here and not read anywhere else
        /// in this class.
        /// </summary>
        private IApplication app = null;
        /// <summary>
        /// Whole-library 2D symbol view, shown for the symbol library group node with
        /// SymbolGeomType.SMB_GEOM_UNKNOWN. It is created on first focus by ShowSymbolUI, docked
        /// into panelControl2 and afterwards only shown or hidden. DisposeUI disposes it and sets
        /// it back to null so the next focus builds a fresh one.
        /// </summary>
        private SymbolLibUI symbolLibUI;
        /// <summary>
        /// Per-geometry 2D views for point, line and region symbols, created lazily by
        /// ShowSymbolUI. Each one receives the items and class changes of the whole-library view
        /// only while SameLib says both show the same library.
        /// </summary>
        private SymbolLibUI pntSymbolLibUI;
        private SymbolLibUI linSymbolLibUI;
        private SymbolLibUI regSymbolLibUI;
        /// <summary>
        /// Color library view, built by ShowColorUI. Unlike the symbol views it is not told about
        /// background color changes and raises no item or class change events that this form
        /// listens to.
        /// </summary>
        private ColorLibUI colorLibUI;
        /// <summary>
        /// Font library view; it is created directly in treeList1_FocusedNodeChanged, subscribes to
        /// no events, and has no search or display-mode support.
        /// </summary>
        private FontLibUI fontLibUI;
        /// <summary>
        /// Whole-library 3D symbol view, selected in ShowSymbol3DUI by SymbolType.ST_3D_Composite;
        /// the three fields after it are the point, line and region 3D views. They follow the same
        /// create-once, toggle-visibility pattern as the 2D views.
        /// </summary>
        private Symbol3DLibUI symbol3DLibUI;
        private Symbol3DLibUI pntSymbol3DLibUI;
        private Symbol3DLibUI linSymbol3DLibUI;
        private Symbol3DLibUI regSymbol3DLibUI;
        /// <summary>
        /// True while InitSysLibarys clears and refills the tree. treeList1_NodeChanged and
        /// treeList1_FocusedNodeChanged return early while it is set, so the many events raised by
        /// Clear and AppendNode neither recompute the column width nor try to show a library view
        /// for a half-built tree.
        /// </summary>
        private bool isUpdating;
        //得到guid
        private Guid defaultGuid = Guid.Empty;
        /// <summary>
        /// Set to false while treeList1_FocusedNodeChanged rebuilds the search-mode combo and back
        /// to true at its end. repositoryItemComboBox1_SelectedIndexChanged checks it so the
        /// tooltip is not touched during that rebuild.
        /// </summary>
        private bool isChanged = true;
        /// <summary>
        /// Kind of rows now held in vtImages: -1 for none, 0 for colors, 1 for 2D symbols, 2 for 3D
        /// symbols. The search button sets it before searching and LibUI_SearchResultChangedEvent
        /// overwrites it with the value the view reports. RetrieveVirtualItem uses it to choose how
        /// an image is drawn, and UpDateItem uses it to choose how a changed row is matched.
        /// </summary>
        private int typeFlag = -1;
        /// <summary>
        /// Backing store of the virtual search list: position i here is virtual index i, so
        /// listView_SearchView.VirtualListSize must grow and shrink together with this list's
        /// count. Each entry pairs a ListViewItem with its drawn image, which stays null until
        /// RetrieveVirtualItem first needs it.
        /// </summary>
        List<MyItem> vtImages;
        /// <summary>
        /// Builds the form: loads the tree icons, prepares the color selector from the default
        /// system library, switches the search list to virtual mode, and then fills the tree. The
        /// tree has to be filled after the icons and the virtual-mode setup are ready, because
        /// focusing a node later relies on both.
        /// </summary>
        public SystemLibManageForm(IApplication hook)
        {
            // Designer setup comes first; everything below replaces or adjusts controls that it
            // creates.
            InitializeComponent();
            app = hook;

            // The order of these images fixes the image indices used in InitSysLibarys: 0 system
            // library, 1 symbol-library group, 2 point, 3 line, 4 region, 5 color library, 6 font
            // library. Inserting an image in front of another shifts every later index and so
            // changes the tree icons.
            imageList1.Images.AddRange(new Image[]{ 
                                                   RalteTec.Desktop.Resources.Png_SysLib_16,
                                                   RalteTec.Desktop.Resources.Png_Symbol_16,
                                                   RalteTec.Desktop.Resources.Png_PntSymbol_16,
                                                   RalteTec.Desktop.Resources.Png_LinSymbol_16,
                                                   RalteTec.Desktop.Resources.Png_RegSymbol_16,
                                                   RalteTec.Desktop.Resources.Png_ColorLib_16,
                                                   RalteTec.Desktop.Resources.Png_FontLib_16,
                                                   RalteTec.Desktop.Resources.Png_TTF_16,
                                                   RalteTec.Desktop.Resources.Png_VTTF_16});
            // SelectImageIndex on each node picks its icon from this list.
            treeList1.SelectImageList = imageList1;
            // The default system library's Guid is kept in defaultGuid. InitSysLibarys compares
            // every library against it to give the default one a fixed label instead of its own
            // name.
            SystemLibrary defaultSysLib = SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary();
            if (defaultSysLib != null)
            {
                defaultGuid = defaultSysLib.Guid;
            }
            // The selector is initialised from the color library of the library found through
            // defaultGuid. If that lookup returns null, Init is skipped and the selector is used
            // with no color library.
            SystemLibrary initSysLib = SystemLibrarys.GetSystemLibrarys().GetSystemLibrary(defaultGuid);
            if (initSysLib != null)
            {
                colorSelectUserControl1.Init(initSysLib.GetColorLibrary(), null);
            }
            // Writing and then reading SelectColorNumber keeps backClrNo equal to the number the
            // selector really holds.
            colorSelectUserControl1.SelectColorNumber = backClrNo;
            backClrNo = colorSelectUserControl1.SelectColorNumber;

            // vtImages must exist before InitListView runs, because that method walks and clears
            // it.
            vtImages = new List<MyItem>();
            InitListView();
            // Virtual mode is switched on only after InitListView has emptied the list. Items cannot
            // be touched once the list is virtual.
            listView_SearchView.VirtualMode = true;
            // In virtual mode the list asks RetrieveVirtualItem for each row it paints, and
            // CacheVirtualItems gives the chance to trim the image lists before a range is
            // fetched.
            listView_SearchView.CacheVirtualItems += new CacheVirtualItemsEventHandler(listView_SearchView_CacheVirtualItems);
            listView_SearchView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(listView_SearchView_RetrieveVirtualItem);
            // The list starts with no rows; LibUI_SearchResultChangedEvent raises the size as
            // results arrive.
            listView_SearchView.VirtualListSize = 0;

            // Filling the tree is the last step, after all the state that focus handling needs has
            // been set up.
            InitSysLibarys();
            // BeforePopup enables or disables the menu commands from the current search-list
            // selection just before the menu opens.
            popupMenu1.BeforePopup += new CancelEventHandler(popupMenu1_BeforePopup);
        }
        /// <summary>
        /// 初始化系统库树
        /// </summary>
        private void InitSysLibarys()
        {
            // Runs two passes over the collection. The first pass decides which library names to
            // keep when several libraries share a Guid. The second pass rebuilds the whole tree
            // for the kept libraries. If there is no collection, the existing tree is left
            // untouched.
            SystemLibrarys pSysLibs = SystemLibrarys.GetSystemLibrarys();
            if (pSysLibs == null)
                return;
            // 存储合法系统库
            List<string> validSystemLibs = new List<string>();
            // 存储系统库标识
            List<Guid> systemLibGuids = new List<Guid>();

            // Duplicate check, traced for libraries A (g1), B (g2), C (g1): A and B are new, so
            // they are recorded. C repeats g1: if C's folder has Slib\guid.sys, the user is asked,
            // and Yes deletes that file, reopens the collection and keeps C, while No drops C. If
            // there is no such file, C is kept as it is. Only the first library with a given Guid
            // adds that Guid to systemLibGuids.
            for (int i = 0; i < pSysLibs.Count; i++)
            {
                Guid apGuid = pSysLibs.GetSystemLibrary(i).Guid;
                string apName = pSysLibs.GetSystemLibrary(i).Name;
                if (systemLibGuids.Contains(apGuid))
                {
                    // The library path is switched to backslashes before the fixed Slib\guid.sys
                    // tail is appended, so a path stored with forward slashes still gives a valid
                    // Windows path for File.Exists and File.Delete.
                    string gSysFileName = pSysLibs.GetSystemLibrary(i).FilePath.Replace('/', '\\') + "\\Slib\\guid.sys";
                    if (File.Exists(gSysFileName))
                    {
                        DialogResult msgResult = XMessageBox.QuestionEx(Resources.String_HasExistedJudge1 + " " + apName + " " + Resources.String_HasExistedJudge2, Resources.String_Prompt);
                        if (DialogResult.Yes == msgResult)
                        {
                            // If the delete or the reopen throws, the exception is swallowed and
                            // the library's name is not added, so that library is left out of the
                            // tree.
                            try
                            {
                                System.IO.File.Delete(gSysFileName);
                                pSysLibs.ReOpen();
                                validSystemLibs.Add(apName);
                            }
                            catch
                            {
                            }

                        }

                    }
                    else
                    {
                        validSystemLibs.Add(apName);
                    }
                }
                else
                {
                    validSystemLibs.Add(apName);
                    systemLibGuids.Add(apGuid);
                }
            }

            // The flag must be set before Clear, because clearing the tree already changes the
            // focused node and raises FocusedNodeChanged.
            isUpdating = true;
            treeList1.Nodes.Clear();
            treeList1.BeginUpdate();
            for (int i = 0; i < pSysLibs.Count; i++)
            {
                SystemLibrary apSysLib = pSysLibs.GetSystemLibrary(i);
                // The filter compares names, so any library whose name appears in validSystemLibs
                // is shown, including one that shares its name with a kept library.
                if (validSystemLibs.Contains(apSysLib.Name))
                {
                    // The default library is shown under the resource label, every other library
                    // under its own name. For that reason simpleButton_CreateSystemLibrary_Click
                    // can find a new library by name only when it is not the default one.
                    string str = apSysLib.Guid == defaultGuid ? Resources.String_DefaultSystemLibrary : apSysLib.Name;

                    // The root node's Tag holds the SystemLibrary. GetCurSystemLib reads it
                    // through RootNode, and GetTypeByNode and the focus handler read it through
                    // ParentNode to load child libraries.
                    TreeListNode apSysNode = treeList1.AppendNode(new object[] { str }, -1, apSysLib);
                    apSysNode.SelectImageIndex = apSysNode.ImageIndex = 0;

                    // Group nodes start with a null Tag. GetTypeByNode or the focus handler later
                    // fills it with the matching library, chosen by comparing this caption with
                    // the resource strings, so the caption and those comparisons must use the same
                    // resource.
                    TreeListNode apSymTpeNode = treeList1.AppendNode(new object[] { Resources.String_SymbolLibrary }, apSysNode, null);
                    apSymTpeNode.SelectImageIndex = apSymTpeNode.ImageIndex = 1;
                    {
                        // 2D leaf nodes carry a SymbolGeomType in their Tag, and 3D leaf nodes
                        // below carry a SymbolType. GetTypeByNode and the level-2 focus branch
                        // cast the Tag straight to these enums.
                        TreeListNode apNode = treeList1.AppendNode(new object[] { Resources.String_PntSymbol }, apSymTpeNode, SymbolGeomType.SMB_GEOM_POINT);
                        apNode.SelectImageIndex = apNode.ImageIndex = 2;
                    }
                    {
                        TreeListNode apNode = treeList1.AppendNode(new object[] { Resources.String_LineSymbol }, apSymTpeNode, SymbolGeomType.SMB_GEOM_LINE);
                        apNode.SelectImageIndex = apNode.ImageIndex = 3;
                    }
                    {
                        TreeListNode apNode = treeList1.AppendNode(new object[] { Resources.String_RegSymbol }, apSymTpeNode, SymbolGeomType.SMB_GEOM_REGION);
                        apNode.SelectImageIndex = apNode.ImageIndex = 4;
                    }


                    // The 3D group reuses the group icon and its leaves reuse the point, line and
                    // region icons of the 2D group.
                    TreeListNode apSymTpe3DNode = treeList1.AppendNode(new object[] { Resources.String_3DSymbolLibrary }, apSysNode, null);
                    apSymTpe3DNode.SelectImageIndex = apSymTpe3DNode.ImageIndex = 1;
                    {
                        TreeListNode apNode = treeList1.AppendNode(new object[] { Resources.String_PntSymbol }, apSymTpe3DNode, SymbolType.ST_3D_POINT);
                        apNode.SelectImageIndex = apNode.ImageIndex = 2;
                    }
                    {
                        TreeListNode apNode = treeList1.AppendNode(new object[] { Resources.String_LineSymbol }, apSymTpe3DNode, SymbolType.ST_3D_LINE);
                        apNode.SelectImageIndex = apNode.ImageIndex = 3;
                    }
                    {
                        TreeListNode apNode = treeList1.AppendNode(new object[] { Resources.String_RegSymbol }, apSymTpe3DNode, SymbolType.ST_3D_REGION);
                        apNode.SelectImageIndex = apNode.ImageIndex = 4;
                    }

                    // Color and font libraries are single level-1 nodes with no children, so
                    // focusing them shows the whole library.
                    TreeListNode apColorLibNode = treeList1.AppendNode(new object[] { Resources.String_ColorLibrary }, apSysNode, null);
                    apColorLibNode.SelectImageIndex = apColorLibNode.ImageIndex = 5;

                    TreeListNode apFontLibNode = treeList1.AppendNode(new object[] { Resources.String_FontLibrary }, apSysNode, null);
                    apFontLibNode.SelectImageIndex = apFontLibNode.ImageIndex = 6;
                }
            }
            treeList1.EndUpdate();
            isUpdating = false;
            // The width is measured once here after EndUpdate, because treeList1_NodeChanged
            // skipped every node added while isUpdating was set.
            CalcAndSetColumnBestWidth(treeListColumn1);
        }

        private void ShowSymbolUI(SymbolGeomType type, SymbolLibrary symbolLib)
        {
            // One SymbolLibUI per geometry type, where SMB_GEOM_UNKNOWN means the whole library.
            // On first use the view is docked, given the current display mode, wired to this
            // form's handlers and added to panelControl2. On every call it is made visible. It
            // then reloads through RefreshUI only when SameLib says the library differs from what
            // it already shows; otherwise only its background color is refreshed.
            switch (type)
            {
                case SymbolGeomType.SMB_GEOM_UNKNOWN:
                    {
                        if (symbolLibUI == null)
                        {
                            symbolLibUI = new SymbolLibUI();
                            symbolLibUI.Dock = DockStyle.Fill;
                            // Setting the display mode before the view is added means its first
                            // appearance already matches the checked item in the display menu.
                            symbolLibUI.UpdateListView(GetViewState());
                            symbolLibUI.VisibleChanged += new EventHandler(LibraryUI_VisibleChanged);
                            symbolLibUI.LibStatusChangedEvent += LibraryUI_LibStatusChangedEvent;
                            symbolLibUI.SymbolItemsChangedEvent += SymbolLibUI_SymbolItemsChangedEvent;
                            symbolLibUI.SearchResultChangedEvent += LibUI_SearchResultChangedEvent;
                            symbolLibUI.PopuCommandFinishedEvent += LibUI_PopuCommandFinishedEvent;
                            symbolLibUI.SymbolClassesChangedEvent += new SymbolClassesChangedHandler(symbolLibUI_SymbolClassesChangedEvent);
                            panelControl2.Controls.Add(symbolLibUI);
                        }
                        symbolLibUI.Visible = true;
                        // SameLib treats two symbol libraries as equal when their handles match or
                        // when they belong to system libraries with the same Guid. Revisiting a
                        // library therefore keeps the loaded content and only repaints the
                        // background.
                        if (!SameLib(symbolLib, symbolLibUI.symbolLib))
                        {
                            // The type passed here tells the view which geometry to list;
                            // SMB_GEOM_UNKNOWN asks for all geometries.
                            symbolLibUI.RefreshUI(symbolLib, backClrNo, type);
                        }
                        else
                        {
                            symbolLibUI.UpdateBackColor(backClrNo);
                        }
                    }
                    break;
                // Point view: same create-once, show, then refresh-or-recolor sequence as the
                // whole-library view, limited to point symbols.
                case SymbolGeomType.SMB_GEOM_POINT:
                    {
                        if (pntSymbolLibUI == null)
                        {
                            pntSymbolLibUI = new SymbolLibUI();
                            pntSymbolLibUI.Dock = DockStyle.Fill;
                            pntSymbolLibUI.UpdateListView(GetViewState());
                            pntSymbolLibUI.VisibleChanged += new EventHandler(LibraryUI_VisibleChanged);
                            pntSymbolLibUI.LibStatusChangedEvent += new LibStatusChangedHandler(LibraryUI_LibStatusChangedEvent);
                            pntSymbolLibUI.SymbolItemsChangedEvent += new SymbolItemsChangedHandler(SymbolLibUI_SymbolItemsChangedEvent);
                            pntSymbolLibUI.SearchResultChangedEvent += new SearchResultChangedHandler(LibUI_SearchResultChangedEvent);
                            pntSymbolLibUI.PopuCommandFinishedEvent += new PopuCommandFinishedHandler(LibUI_PopuCommandFinishedEvent);
                            pntSymbolLibUI.SymbolClassesChangedEvent += new SymbolClassesChangedHandler(symbolLibUI_SymbolClassesChangedEvent);
                            panelControl2.Controls.Add(pntSymbolLibUI);
                        }
                        pntSymbolLibUI.Visible = true;
                        if (!SameLib(symbolLib, pntSymbolLibUI.symbolLib))
                        {
                            pntSymbolLibUI.RefreshUI(symbolLib, backClrNo, SymbolGeomType.SMB_GEOM_POINT);
                        }
                        else
                        {
                            pntSymbolLibUI.UpdateBackColor(backClrNo);
                        }
                    }
                    break;
                // Line view, following the same pattern with SMB_GEOM_LINE.
                case SymbolGeomType.SMB_GEOM_LINE:
                    {
                        if (linSymbolLibUI == null)
                        {
                            linSymbolLibUI = new SymbolLibUI();
                            linSymbolLibUI.Dock = DockStyle.Fill;
                            linSymbolLibUI.UpdateListView(GetViewState());
                            linSymbolLibUI.VisibleChanged += new EventHandler(LibraryUI_VisibleChanged);
                            linSymbolLibUI.LibStatusChangedEvent += new LibStatusChangedHandler(LibraryUI_LibStatusChangedEvent);
                            linSymbolLibUI.SymbolItemsChangedEvent += new SymbolItemsChangedHandler(SymbolLibUI_SymbolItemsChangedEvent);
                            linSymbolLibUI.SearchResultChangedEvent += LibUI_SearchResultChangedEvent;
                            linSymbolLibUI.PopuCommandFinishedEvent += LibUI_PopuCommandFinishedEvent;
                            linSymbolLibUI.SymbolClassesChangedEvent += new SymbolClassesChangedHandler(symbolLibUI_SymbolClassesChangedEvent);
                            panelControl2.Controls.Add(linSymbolLibUI);
                        }
                        linSymbolLibUI.Visible = true;
                        if (!SameLib(symbolLib, linSymbolLibUI.symbolLib))
                        {
                            linSymbolLibUI.RefreshUI(symbolLib, backClrNo, SymbolGeomType.SMB_GEOM_LINE);
                        }
                        else
                        {
                            linSymbolLibUI.UpdateBackColor(backClrNo);
                        }
                    }
                    break;
                // Region view, following the same pattern with SMB_GEOM_REGION.
                case SymbolGeomType.SMB_GEOM_REGION:
                    {
                        if (regSymbolLibUI == null)
                        {
                            regSymbolLibUI = new SymbolLibUI();
                            regSymbolLibUI.Dock = DockStyle.Fill;
                            regSymbolLibUI.UpdateListView(GetViewState());
                            regSymbolLibUI.VisibleChanged += new EventHandler(LibraryUI_VisibleChanged);
                            regSymbolLibUI.LibStatusChangedEvent += new LibStatusChangedHandler(LibraryUI_LibStatusChangedEvent);
                            regSymbolLibUI.SymbolItemsChangedEvent += new SymbolItemsChangedHandler(SymbolLibUI_SymbolItemsChangedEvent);
                            regSymbolLibUI.SearchResultChangedEvent += LibUI_SearchResultChangedEvent;
                            regSymbolLibUI.PopuCommandFinishedEvent += LibUI_PopuCommandFinishedEvent;
                            regSymbolLibUI.SymbolClassesChangedEvent += new SymbolClassesChangedHandler(symbolLibUI_SymbolClassesChangedEvent);
                            panelControl2.Controls.Add(regSymbolLibUI);
                        }
                        regSymbolLibUI.Visible = true;
                        if (!SameLib(symbolLib, regSymbolLibUI.symbolLib))
                        {
                            regSymbolLibUI.RefreshUI(symbolLib, backClrNo, SymbolGeomType.SMB_GEOM_REGION);
                        }
                        else
                        {
                            regSymbolLibUI.UpdateBackColor(backClrNo);
                        }
                    }
                    break;
            }
            // Activate brings the form to the foreground and gives it focus after the views have
            // been swapped.
            this.Activate();
        }
        private void ShowSymbol3DUI(SymbolType type, Symbol3DLibrary sym3DLib)
        {
            // 3D counterpart of ShowSymbolUI, keyed by SymbolType, with ST_3D_Composite for the
            // whole 3D library. Note that Symbol3DLibUI.RefreshUI takes the library, the type and
            // then the color number, while the 2D RefreshUI takes the color number before the
            // type.
            switch (type)
            {
                /* 3维符号库 */
                case SymbolType.ST_3D_Composite:
                    {
                        if (symbol3DLibUI == null)
                        {
                            symbol3DLibUI = new Symbol3DLibUI();
                            symbol3DLibUI.Dock = DockStyle.Fill;
                            symbol3DLibUI.UpdateListView(GetViewState());
                            symbol3DLibUI.VisibleChanged += new EventHandler(LibraryUI_VisibleChanged);
                            symbol3DLibUI.LibStatusChangedEvent += new LibStatusChangedHandler(LibraryUI_LibStatusChangedEvent);
                            symbol3DLibUI.Symbol3DItemsChangedEvent += new Symbol3DItemsChangedHandler(Symbol3DLibUI_Symbol3DItemsChangedEvent);
                            symbol3DLibUI.SearchResultChangedEvent += LibUI_SearchResultChangedEvent;
                            symbol3DLibUI.PopuCommandFinishedEvent += LibUI_PopuCommandFinishedEvent;
                            symbol3DLibUI.Symbol3DClassesChangedEvent += new Symbol3DClassesChangedHandler(symbol3DLibUI_Symbol3DClassesChangedEvent);
                            panelControl2.Controls.Add(symbol3DLibUI);
                        }
                        symbol3DLibUI.Visible = true;
                        // Same-library test through the Symbol3DLibrary overload: equal handles or
                        // the same owning system library.
                        if (!SameLib(sym3DLib, symbol3DLibUI.Symbol3DLib))
                        {
                            symbol3DLibUI.RefreshUI(sym3DLib, SymbolType.ST_3D_Composite, backClrNo);
                        }
                        else
                        {
                            symbol3DLibUI.UpdateBackColor(backClrNo);
                        }
                    }
                    break;
                // 3D point view, created and refreshed like the composite view but limited to
                // ST_3D_POINT.
                case SymbolType.ST_3D_POINT:
                    {
                        if (pntSymbol3DLibUI == null)
                        {
                            pntSymbol3DLibUI = new Symbol3DLibUI();
                            pntSymbol3DLibUI.Dock = DockStyle.Fill;
                            pntSymbol3DLibUI.UpdateListView(GetViewState());
                            pntSymbol3DLibUI.VisibleChanged += new EventHandler(LibraryUI_VisibleChanged);
                            pntSymbol3DLibUI.LibStatusChangedEvent += new LibStatusChangedHandler(LibraryUI_LibStatusChangedEvent);
                            pntSymbol3DLibUI.Symbol3DItemsChangedEvent += new Symbol3DItemsChangedHandler(Symbol3DLibUI_Symbol3DItemsChangedEvent);
                            pntSymbol3DLibUI.SearchResultChangedEvent += LibUI_SearchResultChangedEvent;
                            pntSymbol3DLibUI.PopuCommandFinishedEvent += LibUI_PopuCommandFinishedEvent;
                            pntSymbol3DLibUI.Symbol3DClassesChangedEvent += new Symbol3DClassesChangedHandler(symbol3DLibUI_Symbol3DClassesChangedEvent);
                            panelControl2.Controls.Add(pntSymbol3DLibUI);
                        }
                        pntSymbol3DLibUI.Visible = true;
                        if (!SameLib(sym3DLib, pntSymbol3DLibUI.Symbol3DLib))
                        {
                            pntSymbol3DLibUI.RefreshUI(sym3DLib, type, backClrNo);
                        }
                        else
                        {
                            pntSymbol3DLibUI.UpdateBackColor(backClrNo);
                        }
                    }
                    break;
                // 3D line view, following the same pattern with ST_3D_LINE.
                case SymbolType.ST_3D_LINE:
                    {
                        if (linSymbol3DLibUI == null)
                        {
                            linSymbol3DLibUI = new Symbol3DLibUI();
                            linSymbol3DLibUI.Dock = DockStyle.Fill;
                            linSymbol3DLibUI.UpdateListView(GetViewState());
                            linSymbol3DLibUI.VisibleChanged += new EventHandler(LibraryUI_VisibleChanged);
                            linSymbol3DLibUI.LibStatusChangedEvent += new LibStatusChangedHandler(LibraryUI_LibStatusChangedEvent);
                            linSymbol3DLibUI.Symbol3DItemsChangedEvent += new Symbol3DItemsChangedHandler(Symbol3DLibUI_Symbol3DItemsChangedEvent);
                            linSymbol3DLibUI.SearchResultChangedEvent += LibUI_SearchResultChangedEvent;
                            linSymbol3DLibUI.PopuCommandFinishedEvent += LibUI_PopuCommandFinishedEvent;
                            linSymbol3DLibUI.Symbol3DClassesChangedEvent += new Symbol3DClassesChangedHandler(symbol3DLibUI_Symbol3DClassesChangedEvent);
                            panelControl2.Controls.Add(linSymbol3DLibUI);
                        }
                        linSymbol3DLibUI.Visible = true;
                        if (!SameLib(sym3DLib, linSymbol3DLibUI.Symbol3DLib))
                        {
                            linSymbol3DLibUI.RefreshUI(sym3DLib, type, backClrNo);
                        }
                        else
                        {
                            linSymbol3DLibUI.UpdateBackColor(backClrNo);
                        }
                    }
                    break;
                // 3D region view, following the same pattern with ST_3D_REGION.
                case SymbolType.ST_3D_REGION:
                    {
                        if (regSymbol3DLibUI == null)
                        {
                            regSymbol3DLibUI = new Symbol3DLibUI();
                            regSymbol3DLibUI.Dock = DockStyle.Fill;
                            regSymbol3DLibUI.UpdateListView(GetViewState());
                            regSymbol3DLibUI.VisibleChanged += new EventHandler(LibraryUI_VisibleChanged);
                            regSymbol3DLibUI.LibStatusChangedEvent += new LibStatusChangedHandler(LibraryUI_LibStatusChangedEvent);
                            regSymbol3DLibUI.Symbol3DItemsChangedEvent += new Symbol3DItemsChangedHandler(Symbol3DLibUI_Symbol3DItemsChangedEvent);
                            regSymbol3DLibUI.SearchResultChangedEvent += LibUI_SearchResultChangedEvent;
                            regSymbol3DLibUI.PopuCommandFinishedEvent += LibUI_PopuCommandFinishedEvent;
                            regSymbol3DLibUI.Symbol3DClassesChangedEvent += new Symbol3DClassesChangedHandler(symbol3DLibUI_Symbol3DClassesChangedEvent);
                            panelControl2.Controls.Add(regSymbol3DLibUI);
                        }
                        regSymbol3DLibUI.Visible = true;
                        if (!SameLib(sym3DLib, regSymbol3DLibUI.Symbol3DLib))
                        {
                            regSymbol3DLibUI.RefreshUI(sym3DLib, type, backClrNo);
                        }
                        else
                        {
                            regSymbol3DLibUI.UpdateBackColor(backClrNo);
                        }
                    }
                    break;
            }
            this.Activate();
        }
        private void ShowColorUI(ColorLibrary colorLib)
        {
            // The color view is built once. IsInit is true only while it is configured, subscribed
            // and attached, and is cleared right after that. When the library is unchanged,
            // nothing is refreshed, because this view has no background color to update.
            if (colorLibUI == null)
            {
                colorLibUI = new ColorLibUI(null);
                colorLibUI.IsInit = true;
                colorLibUI.Dock = DockStyle.Fill;
                colorLibUI.UpdateListView(GetViewState());
                colorLibUI.VisibleChanged += new EventHandler(LibraryUI_VisibleChanged);
                colorLibUI.LibStatusChangedEvent += new LibStatusChangedHandler(LibraryUI_LibStatusChangedEvent);
                colorLibUI.SearchResultChangedEvent += LibUI_SearchResultChangedEvent;
                colorLibUI.PopuCommandFinishedEvent += LibUI_PopuCommandFinishedEvent;
                panelControl2.Controls.Add(colorLibUI);
                colorLibUI.IsInit = false;
            }
            colorLibUI.Visible = true;
            // RefreshUI runs only when the library differs by handle or by owning system library
            // Guid.
            if (!SameLib(colorLib, colorLibUI.clrLib))
            {
                colorLibUI.RefreshUI(colorLib);
            }
            this.Activate();
        }

        /// <summary>
        /// 库状态
        /// </summary>
        private void LibraryUI_LibStatusChangedEvent(object sender, LibStatusChangedEventArgs e)
        {
            // Status bar text depends on the mode. Normal browsing shows the total count, the
            // selection count when more than one item is selected, and an info field for a single
            // selection. Search mode shows only the total. e.Name is compared with the resource
            // labels to tell colors, 2D symbols and 3D symbols apart.
            if (!listView_SearchView.Visible)
            {
                if (e.SelCount > 1)
                {
                    // Example: selecting 3 items shows the prefix followed by "3"; dropping back
                    // to 1 selected item hides this field.
                    barStaticItem_SelCount.Caption = Resources.String_SelectItemsCount + e.SelCount.ToString();
                    barStaticItem_SelCount.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    barStaticItem_SelCount.Visibility = BarItemVisibility.Never;
                }
                if (e.Name == Resources.String_ColorLibrary)
                {
                    barStaticItem_TotalCount.Caption = Resources.String_ColorTotalCount + e.TotalCount.ToString();
                    barStaticItem_TotalCount.Visibility = BarItemVisibility.Always;
                    if (e.SelCount == 1)
                    {
                        // Color rows carry their color number in Tag as an int. If Tag is not an
                        // int, the info field keeps its previous text and visibility.
                        if (e.FocusedItem != null && e.FocusedItem.Tag != null && e.FocusedItem.Tag is int)
                        {
                            barStaticItem_Info.Caption = Resources.String_ColorNo + (int)e.FocusedItem.Tag;
                            barStaticItem_Info.Visibility = BarItemVisibility.Always;
                        }
                    }
                    else
                    {
                        barStaticItem_Info.Visibility = BarItemVisibility.Never;
                    }
                }
                else if (e.Name == Resources.String_SymbolLibrary)
                {
                    barStaticItem_TotalCount.Caption = Resources.String_SymbolTotalCount + e.TotalCount.ToString();
                    barStaticItem_TotalCount.Visibility = BarItemVisibility.Always;
                    if (e.SelCount == 1)
                    {
                        if (e.FocusedItem != null)
                        {

                            // 2D rows carry a Symbol in Tag. Point and region symbols show one
                            // number; line symbols show the type number and the sub number. For
                            // any other geometry the caption is kept but the field is still made
                            // visible.
                            Symbol symbol = e.FocusedItem.Tag as Symbol;
                            if (symbol != null)
                            {
                                switch (symbol.GeomType)
                                {
                                    case SymbolGeomType.SMB_GEOM_POINT:
                                        barStaticItem_Info.Caption = Resources.String_PointSymbolNo + "：" + symbol.SymbolNo;
                                        break;
                                    case SymbolGeomType.SMB_GEOM_LINE:
                                        barStaticItem_Info.Caption = Resources.String_LineType + "：" + symbol.SymbolNo.ToString() +
                                            "  " + Resources.String_lineSubID + symbol.SymbolSubNo;
                                        break;
                                    case SymbolGeomType.SMB_GEOM_REGION:
                                        barStaticItem_Info.Caption = Resources.String_PatternID + "：" + symbol.SymbolNo;
                                        break;
                                }
                                barStaticItem_Info.Visibility = BarItemVisibility.Always;
                            }
                        }
                    }
                    else
                    {
                        barStaticItem_Info.Visibility = BarItemVisibility.Never;
                    }
                }
                else if (e.Name == Resources.String_3DSymbolLibrary)
                {
                    barStaticItem_TotalCount.Caption = Resources.String_SymbolTotalCount + e.TotalCount.ToString();
                    barStaticItem_TotalCount.Visibility = BarItemVisibility.Always;
                    if (e.SelCount == 1)
                    {
                        if (e.FocusedItem != null)
                        {

                            // 3D rows carry an int index in Tag, which is cast directly.
                            // GetSymbol3D loads that symbol from the focused system library. The
                            // symbol is disposed as soon as its number has been read, so nothing
                            // from it is kept.
                            Symbol3D symbol3d = GetSymbol3D((int)e.FocusedItem.Tag);
                            if (symbol3d != null)
                            {
                                barStaticItem_Info.Caption = Resources.String_SymbolNo + symbol3d.GetNo();
                                barStaticItem_Info.Visibility = BarItemVisibility.Always;
                                symbol3d.Dispose();
                            }
                        }
                    }
                    else
                    {
                        barStaticItem_Info.Visibility = BarItemVisibility.Never;
                    }
                }
            }
            else
            {
                /* 搜索模式软状态栏显示 */
                string label = e.Name == Resources.String_ColorLibrary ? Resources.String_ColorTotalCount : Resources.String_SymbolTotalCount;
                barStaticItem_TotalCount.Caption = label + e.TotalCount.ToString();
                barStaticItem_TotalCount.Visibility = BarItemVisibility.Always;
                barStaticItem_Info.Visibility = BarItemVisibility.Never;
                barStaticItem_SelCount.Visibility = BarItemVisibility.Never;
            }
        }
        private void LibraryUI_VisibleChanged(object sender, EventArgs e)
        {
            // Background color and display-mode changes are sent only to visible views (see
            // colorSelectUserControl1_SelectColorChangedEvent and barButtonItem11_ItemClick). This
            // handler brings a view up to date at the moment it becomes visible. Color views sync
            // only their display mode, because they have no background color.
            if (sender is SymbolLibUI)
            {
                SymbolLibUI libUI = sender as SymbolLibUI;
                if (libUI.Visible)
                {
                    if (libUI.BackClr != backClrNo)
                    {
                        libUI.UpdateBackColor(backClrNo);
                    }

                    // Calling UpdateListView only when the mode differs avoids rebuilding a view
                    // that already matches the display menu.
                    View view = libUI.GetViewState();
                    if (view != GetViewState())
                    {
                        libUI.UpdateListView(GetViewState());
                    }
                }
            }
            else if (sender is Symbol3DLibUI)
            {
                Symbol3DLibUI libUI = sender as Symbol3DLibUI;
                if (libUI.Visible)
                {
                    if (libUI.BackClr != backClrNo)
                    {
                        libUI.UpdateBackColor(backClrNo);
                    }

                    View view = libUI.GetViewState();
                    if (view != GetViewState())
                    {
                        libUI.UpdateListView(GetViewState());
                    }
                }
            }
            else if (sender is ColorLibUI)
            {
                ColorLibUI libUI = sender as ColorLibUI;
                if (libUI.Visible)
                {
                    View view = libUI.GetViewState();
                    if (view != GetViewState())
                    {
                        libUI.UpdateListView(GetViewState());
                    }
                }
            }
        }
        private void SymbolLibUI_SymbolItemsChangedEvent(object sender, SymbolItemsChangedEventArgs e)
        {
            // Passes one view's item change on to its sibling views. Items are first sorted by
            // geometry. If the whole-library view was the sender, the per-geometry views receive
            // only their own share. If a per-geometry view was the sender, the whole-library view
            // receives every item. Example: the whole view changes 2 point and 1 line symbol, so
            // the point view gets 2, the line view gets 1, and the region view is skipped because
            // its list is empty.
            List<Symbol> pntSys = new List<Symbol>();
            List<Symbol> linSys = new List<Symbol>();
            List<Symbol> regSys = new List<Symbol>();
            foreach (Symbol sy in e.Items)
            {
                switch (sy.GeomType)
                {
                    case SymbolGeomType.SMB_GEOM_LINE:
                        linSys.Add(sy);
                        break;
                    case SymbolGeomType.SMB_GEOM_POINT:
                        pntSys.Add(sy);
                        break;
                    case SymbolGeomType.SMB_GEOM_REGION:
                        regSys.Add(sy);
                        break;
                }
            }
            // When the sender's type is SMB_GEOM_UNKNOWN, the sender is the whole-library view
            // itself, so that view is not updated again.
            if (e.Type != SymbolGeomType.SMB_GEOM_UNKNOWN)
            {
                if (symbolLibUI != null && SameLib((sender as SymbolLibUI).SymbolLib, symbolLibUI.SymbolLib))
                {
                    symbolLibUI.UpdateItems(e.Flag, e.Items);
                }
            }

            // The sender's own geometry view is skipped for the same reason: it already applied
            // the change.
            if (e.Type != SymbolGeomType.SMB_GEOM_POINT && pntSys.Count > 0)
            {
                // Per-type views are updated only when they show the sender's library.
                if (pntSymbolLibUI != null && SameLib(pntSymbolLibUI.SymbolLib, (sender as SymbolLibUI).SymbolLib))
                {
                    pntSymbolLibUI.UpdateItems(e.Flag, pntSys);
                }
            }

            if (e.Type != SymbolGeomType.SMB_GEOM_LINE && linSys.Count > 0)
            {
                if (linSymbolLibUI != null && SameLib(linSymbolLibUI.SymbolLib, (sender as SymbolLibUI).SymbolLib))
                {
                    linSymbolLibUI.UpdateItems(e.Flag, linSys);
                }
            }

            if (e.Type != SymbolGeomType.SMB_GEOM_REGION && regSys.Count > 0)
            {
                if (regSymbolLibUI != null && SameLib(regSymbolLibUI.SymbolLib, (sender as SymbolLibUI).SymbolLib))
                {
                    regSymbolLibUI.UpdateItems(e.Flag, regSys);
                }
            }
        }
        /// <summary>
        /// 3D mirror of SymbolLibUI_SymbolItemsChangedEvent. The switch works because
        /// Symbol3D.GetType() returns a SymbolType here rather than a runtime type, as its case
        /// labels show. ST_3D_Composite marks the whole-library view as sender.
        /// </summary>
        private void Symbol3DLibUI_Symbol3DItemsChangedEvent(object sender, Symbol3DItemsChangedEventArgs e)
        {
            List<Symbol3D> pntSys = new List<Symbol3D>();
            List<Symbol3D> linSys = new List<Symbol3D>();
            List<Symbol3D> regSys = new List<Symbol3D>();
            foreach (Symbol3D sy in e.Items)
            {
                switch (sy.GetType())
                {
                    case SymbolType.ST_3D_POINT:
                        pntSys.Add(sy);
                        break;
                    case SymbolType.ST_3D_LINE:
                        linSys.Add(sy);
                        break;
                    case SymbolType.ST_3D_REGION:
                        regSys.Add(sy);
                        break;
                }
            }


            // A change from a per-type 3D view is passed up to the composite view when both show
            // the same 3D library.
            if (e.Type != SymbolType.ST_3D_Composite)
            {
                if (symbol3DLibUI != null && SameLib((sender as Symbol3DLibUI).Symbol3DLib, symbol3DLibUI.Symbol3DLib))
                {
                    symbol3DLibUI.UpdateItems(e.Flag, e.Items);
                }
            }

            if (e.Type != SymbolType.ST_3D_POINT && pntSys.Count > 0)
            {
                if (pntSymbol3DLibUI != null && SameLib(pntSymbol3DLibUI.Symbol3DLib, (sender as Symbol3DLibUI).Symbol3DLib))
                {
                    pntSymbol3DLibUI.UpdateItems(e.Flag, pntSys);
                }
            }

            if (e.Type != SymbolType.ST_3D_LINE && linSys.Count > 0)
            {
                if (linSymbol3DLibUI != null && SameLib(this.linSymbol3DLibUI.Symbol3DLib, (sender as Symbol3DLibUI).Symbol3DLib))
                {
                    linSymbol3DLibUI.UpdateItems(e.Flag, linSys);
                }
            }

            if (e.Type != SymbolType.ST_3D_REGION && regSys.Count > 0)
            {
                if (regSymbol3DLibUI != null && SameLib(regSymbol3DLibUI.Symbol3DLib, (sender as Symbol3DLibUI).Symbol3DLib))
                {
                    regSymbol3DLibUI.UpdateItems(e.Flag, regSys);
                }
            }
        }
        /// <summary>
        /// 搜索
        /// </summary>
        private void LibUI_SearchResultChangedEvent(object sender, SearchResultChangedEventArgs e)
        {
            /* 颜色和符号type 不同，这里作为刷新的依据 */
            typeFlag = e.SearchItemType;

            // Results are appended, not replaced. Each result is copied into a new four-column
            // ListViewItem from its first four subitems, keeps its Tag, and gets a null image that
            // RetrieveVirtualItem draws later. The virtual size grows by the same count, so with 0
            // rows and 5 results the list ends at 5. Because rows are appended, InitListView at
            // the start of each search is what clears the previous results.
            if (e.ResultItems != null && e.ResultItems.Count > 0)
            {
                // The selection is cleared before the size changes, so no selected index can point
                // past the old rows.
                listView_SearchView.SelectedIndices.Clear();
                for (int i = 0; i < e.ResultItems.Count; i++)
                {
                    ListViewItem item = new ListViewItem(new string[] { e.ResultItems[i].SubItems[0].Text, e.ResultItems[i].SubItems[1].Text,
                        e.ResultItems[i].SubItems[2].Text, e.ResultItems[i].SubItems[3].Text }, -1);
                    item.Tag = e.ResultItems[i].Tag;
                    vtImages.Add(new MyItem(item, null));
                }
                listView_SearchView.VirtualListSize += e.ResultItems.Count;
            }
        }

        private void LibUI_PopuCommandFinishedEvent(object sender, PopuCommandFinishedEventArgs e)
        {
            // Applies the result of a command sent to a view back to the search list. Nothing is
            // done while the list is hidden. The selected entries are captured first, because
            // removing from vtImages shifts positions. Edits rewrite matching rows through
            // UpDateItem. Deletes remove each selected entry whose second and third columns match
            // a changed item, and the virtual size then shrinks by the number removed.
            if (listView_SearchView.Visible)
            {
                int deltCount = 0;
                List<MyItem> selMyItems = new List<MyItem>();
                foreach (int selIndex in listView_SearchView.SelectedIndices)
                {
                    selMyItems.Add(vtImages[selIndex]);
                }
                listView_SearchView.BeginUpdate();
                foreach (ListViewItem changedItem in e.ChangedItems)
                {
                    if (!e.DelOrUpdate)//编辑
                    {
                        UpDateItem(changedItem);
                    }
                    else
                    {
                        /* 符号和颜色不能同时删除 */
                        MyItem newItem = null;
                        foreach (MyItem selMyItem in selMyItems)
                        {
                            ListViewItem listViewItem = selMyItem.Item;
                            // Columns 1 and 2 are number and RGB for colors, and type and number
                            // for symbols (see InitQueryItemListView). Together they identify the
                            // row. The loop has no break, so if several selected rows match, the
                            // last one is the one removed.
                            if (listViewItem.SubItems[1].Text == changedItem.SubItems[1].Text
                                && listViewItem.SubItems[2].Text == changedItem.SubItems[2].Text)
                            {
                                newItem = selMyItem;
                            }
                        }

                        if (newItem != null)
                        {
                            vtImages.Remove(newItem);
                            deltCount++;
                        }
                    }
                }
                if (deltCount > 0)
                {
                    // Example: three matched deletions remove three entries from vtImages and
                    // reduce VirtualListSize by 3, keeping both counts equal.
                    listView_SearchView.VirtualListSize -= deltCount;
                }
                listView_SearchView.SelectedIndices.Clear();
                listView_SearchView.EndUpdate();
                // The caption is rebuilt from vtImages.Count after removal, so it shows the
                // remaining number of results.
                barStaticItem_Search.Caption = Resources.String_SearchResult + vtImages.Count + Resources.String_Item;
            }
        }
        private void symbolLibUI_SymbolClassesChangedEvent(object sender, EventArgs e)
        {
            // Class list changes travel between 2D views of the same library. A change from the
            // whole-library view reaches every per-geometry view; a change from a per-geometry
            // view reaches only the whole-library view here. After that, every 3D view whose
            // system library matches the focused one also reloads its classes.
            if (sender == symbolLibUI)
            {
                if (pntSymbolLibUI != null)
                {
                    if (SameLib(pntSymbolLibUI.SymbolLib, symbolLibUI.SymbolLib))
                    {
                        pntSymbolLibUI.UpdateSymbolClasses();
                    }
                }
                if (linSymbolLibUI != null)
                {
                    if (SameLib(linSymbolLibUI.SymbolLib, symbolLibUI.SymbolLib))
                    {
                        linSymbolLibUI.UpdateSymbolClasses();
                    }
                }
                if (regSymbolLibUI != null)
                {
                    if (SameLib(regSymbolLibUI.SymbolLib, symbolLibUI.SymbolLib))
                    {
                        regSymbolLibUI.UpdateSymbolClasses();
                    }
                }
            }
            else
            {
                if (symbolLibUI != null && SameLib((sender as SymbolLibUI).SymbolLib, symbolLibUI.SymbolLib))
                {
                    symbolLibUI.UpdateSymbolClasses();
                }
            }

            // The focused node's root library is used as the reference, so 3D views that belong to
            // another system library are left alone.
            SystemLibrary apSysLib = GetCurSystemLib();
            if (pntSymbol3DLibUI != null
                && pntSymbol3DLibUI.Symbol3DLib != null
                && SameLib(pntSymbol3DLibUI.Symbol3DLib.GetSystemLibrary(), apSysLib))
            {
                pntSymbol3DLibUI.UpdateSymbolClasses();
            }
            if (linSymbol3DLibUI != null
                && linSymbol3DLibUI.Symbol3DLib != null
                && SameLib(linSymbol3DLibUI.Symbol3DLib.GetSystemLibrary(), apSysLib))
            {
                linSymbol3DLibUI.UpdateSymbolClasses();
            }
            if (regSymbol3DLibUI != null
                && regSymbol3DLibUI.Symbol3DLib != null
                && SameLib(regSymbol3DLibUI.Symbol3DLib.GetSystemLibrary(), apSysLib))
            {
                regSymbol3DLibUI.UpdateSymbolClasses();
            }
            if (symbol3DLibUI != null
                && symbol3DLibUI.Symbol3DLib != null
                && SameLib(symbol3DLibUI.Symbol3DLib.GetSystemLibrary(), apSysLib))
            {
                symbol3DLibUI.UpdateSymbolClasses();
            }
        }
        private void symbol3DLibUI_Symbol3DClassesChangedEvent(object sender, EventArgs e)
        {
            // 3D mirror of symbolLibUI_SymbolClassesChangedEvent: first the 3D siblings of the
            // same 3D library are updated, then every 2D view whose system library matches the
            // focused one.
            if (sender == symbol3DLibUI)
            {
                if (pntSymbol3DLibUI != null)
                {
                    if (SameLib(pntSymbol3DLibUI.Symbol3DLib, symbol3DLibUI.Symbol3DLib))
                    {
                        pntSymbol3DLibUI.UpdateSymbolClasses();
                    }
                }
                if (linSymbol3DLibUI != null)
                {
                    if (SameLib(linSymbol3DLibUI.Symbol3DLib, symbol3DLibUI.Symbol3DLib))
                    {
                        linSymbol3DLibUI.UpdateSymbolClasses();
                    }
                }
                if (regSymbol3DLibUI != null)
                {
                    if (SameLib(regSymbol3DLibUI.Symbol3DLib, symbol3DLibUI.Symbol3DLib))
                    {
                        regSymbol3DLibUI.UpdateSymbolClasses();
                    }
                }
            }
            else
            {
                if (symbol3DLibUI != null && SameLib((sender as Symbol3DLibUI).Symbol3DLib, symbol3DLibUI.Symbol3DLib))
                {
                    symbol3DLibUI.UpdateSymbolClasses();
                }
            }

            SystemLibrary apSysLib = GetCurSystemLib();
            if (pntSymbolLibUI != null
                && pntSymbolLibUI.SymbolLib != null
                && SameLib(pntSymbolLibUI.SymbolLib.GetSystemLibrary(), apSysLib))
            {
                pntSymbolLibUI.UpdateSymbolClasses();
            }
            if (linSymbolLibUI != null
                && linSymbolLibUI.SymbolLib != null
                && SameLib(linSymbolLibUI.SymbolLib.GetSystemLibrary(), apSysLib))
            {
                linSymbolLibUI.UpdateSymbolClasses();
            }
            if (regSymbolLibUI != null
                && regSymbolLibUI.SymbolLib != null
                && SameLib(regSymbolLibUI.SymbolLib.GetSystemLibrary(), apSysLib))
            {
                regSymbolLibUI.UpdateSymbolClasses();
            }
            if (symbolLibUI != null
                && symbolLibUI.SymbolLib != null
                && SameLib(symbolLibUI.SymbolLib.GetSystemLibrary(), apSysLib))
            {
                symbolLibUI.UpdateSymbolClasses();
            }
        }
        /// <summary>
        /// Both null gives true, and exactly one null gives false through the reference test. When
        /// both are set, only their Guids are compared, so two separate objects for the same
        /// library count as equal.
        /// </summary>
        private bool SameLib(SystemLibrary syslib1, SystemLibrary syslib2)
        {
            bool res = (syslib1 == syslib2);
            if (syslib1 != null && syslib2 != null)
            {
                res = (syslib1.Guid == syslib2.Guid);
            }
            return res;
        }
        /// <summary>
        /// Handles are tried first. If they differ, the libraries still count as the same when
        /// their system libraries share a Guid, so any two symbol libraries from one system library
        /// compare equal. Null handling is the same as for SystemLibrary.
        /// </summary>
        private bool SameLib(SymbolLibrary symlib1, SymbolLibrary symlib2)
        {
            bool res = (symlib1 == symlib2);
            if (symlib1 != null && symlib2 != null)
            {
                res = (symlib1.Handle == symlib2.Handle);
                if (!res)
                {
                    res = SameLib(symlib1.GetSystemLibrary(), symlib2.GetSystemLibrary());
                }
            }
            return res;
        }
        /// <summary>
        /// Same rule as the SymbolLibrary overload, applied to 3D symbol libraries.
        /// </summary>
        private bool SameLib(Symbol3DLibrary sym3Dlib1, Symbol3DLibrary sym3Dlib2)
        {
            bool res = (sym3Dlib1 == sym3Dlib2);
            if (sym3Dlib1 != null && sym3Dlib2 != null)
            {
                res = (sym3Dlib1.Handle == sym3Dlib2.Handle);
                if (!res)
                {
                    res = SameLib(sym3Dlib1.GetSystemLibrary(), sym3Dlib2.GetSystemLibrary());
                }
            }
            return res;
        }
        /// <summary>
        /// Same rule as the SymbolLibrary overload, applied to color libraries; ShowColorUI uses it
        /// to skip reloading.
        /// </summary>
        private bool SameLib(ColorLibrary clrlib1, ColorLibrary clrlib2)
        {
            bool res = (clrlib1 == clrlib2);
            if (clrlib1 != null && clrlib2 != null)
            {
                res = (clrlib1.Handle == clrlib2.Handle);
                if (!res)
                {
                    res = SameLib(clrlib1.GetSystemLibrary(), clrlib2.GetSystemLibrary());
                }
            }
            return res;
        }
        /// <summary>
        /// Same rule for font libraries; treeList1_FocusedNodeChanged uses it to decide whether
        /// fontLibUI must switch library.
        /// </summary>
        private bool SameLib(FontLibrary flib1, FontLibrary flib2)
        {
            bool res = (flib1 == flib2);
            if (flib1 != null && flib2 != null)
            {
                res = (flib1.Handle == flib2.Handle);
                if (!res)
                {
                    res = SameLib(flib1.GetSystemLibrary(), flib2.GetSystemLibrary());
                }
            }
            return res;
        }
        /// <summary>
        /// Converts a color number to a display color through the default system library's color
        /// library, not the focused one. It falls back to white when there is no default library,
        /// no color library, or no entry for the number. The background button therefore shows
        /// colors from the default library.
        /// </summary>
        private Color RalteTec2Color(int color)
        {
            Color clr = Color.White;

            SystemLibrary syslib = SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary();
            if (syslib != null)
            {
                ColorLibrary colorlib = syslib.GetColorLibrary();
                if (colorlib != null)
                {
                    RalteTec.GeoMap.Color mclr = colorlib.GetColorByNo(color);
                    if (mclr != null)
                    {
                        clr = Color.FromArgb(mclr.R, mclr.G, mclr.B);
                    }
                }
            }

            return clr;
        }
        /// <summary>
        /// Converts a library color object to an opaque System.Drawing color through its GetRGB
        /// output.
        /// </summary>
        private Color RalteTec2Color(RalteTec.GeoMap.Color clr)
        {
            byte r, g, b;
            clr.GetRGB(out r, out g, out b);
            return Color.FromArgb(r, g, b);
        }
        /// <summary>
        /// Inverts each channel so the button text stays readable on its background. Example: (200,
        /// 100, 0) becomes (55, 155, 255), and white becomes black.
        /// </summary>
        private Color ReverseColor(Color clr)
        {
            Color reClr = clr;
            byte r = (byte)(255 - reClr.R);
            byte g = (byte)(255 - reClr.G);
            byte b = (byte)(255 - reClr.B);
            reClr = Color.FromArgb(r, g, b);
            return reClr;
        }

        /// <summary>
        /// 根据颜色绘制指定大小图片
        /// </summary>
        private Image DrawImage(int clrNo, Size size)
        {
            // Draws a solid swatch for a color number, using the focused system library's color
            // library. It falls back to white when the library or the entry is absent. The
            // returned bitmap belongs to the caller: RetrieveVirtualItem stores it in a MyItem,
            // and it is disposed when vtImages is cleared or trimmed.
            Color backClr = Color.White;
            SystemLibrary syslib = GetCurSystemLib();
            if (syslib != null)
            {
                ColorLibrary clrlib = syslib.GetColorLibrary();
                if (clrlib != null)
                {
                    RalteTec.GeoMap.Color clr = clrlib.GetColorByNo(clrNo);
                    if (clr != null)
                    {
                        backClr = Color.FromArgb(clr.R, clr.G, clr.B);
                    }
                }
            }
            Bitmap imgTest = new Bitmap(size.Width, size.Height);
            Graphics gTest = Graphics.FromImage(imgTest);
            gTest.Clear(backClr);
            gTest.Dispose();
            return imgTest;
        }
        private SystemLibrary GetCurSystemLib()
        {
            // The system library of the focused node is found at its root, whose Tag
            // InitSysLibarys set to the SystemLibrary. The result is null when no node is focused.
            SystemLibrary syslib = null;

            TreeListNode node = treeList1.FocusedNode;
            if (node != null)
            {
                node = node.RootNode;
                if (node != null)
                {
                    syslib = node.Tag as SystemLibrary;
                }
            }

            return syslib;
        }
        private View GetViewState()
        {
            // The first checked item wins, in the order large icon, small icon, details, list. If
            // nothing is checked, the result is Details. barButtonItem11_ItemClick keeps exactly
            // one item checked.
            View viewState = View.Details;
            if (barCheckItem_LargeIcon.Checked)
            {
                viewState = View.LargeIcon;
            }
            else if (barCheckItem_SmallIcon.Checked)
            {
                viewState = View.SmallIcon;
            }
            else if (barCheckItem_Details.Checked)
            {
                viewState = View.Details;
            }
            else if (barCheckItem_List.Checked)
            {
                viewState = View.List;
            }
            return viewState;

        }
        private void ExecuteSearchpopupItemClick(int type, int operType)
        {
            // type is the code from GetTypeByNode: 1 color library, 2 whole 2D library, 3 to 5
            // point, line and region 2D views, 6 whole 3D library, 7 to 9 3D views. Font (0) and
            // none (-1) do nothing. operType is 0 cut, 1 copy, 2 delete, 3 rename, 4 edit, 5
            // export, 6 export all, as mapped in barButtonItem_ItemClick. The selected rows are
            // gathered from vtImages by their virtual indices.
            List<ListViewItem> selItems = new List<ListViewItem>();
            foreach (int index in listView_SearchView.SelectedIndices)
            {
                selItems.Add(vtImages[index].Item);
            }

            switch (type)
            {
                case 1:
                    if (colorLibUI != null)
                    {
                        List<ListViewItem> list = new List<ListViewItem>();
                        bool judge = false;
                        // Color commands only accept rows whose color number is above 9. Example:
                        // selecting numbers 3, 12 and 40 passes 12 and 40, shows the information
                        // message because of 3, and narrows the list selection to the two accepted
                        // rows before the view acts on them.
                        foreach (int index in listView_SearchView.SelectedIndices)
                        {
                            if ((vtImages[index].Item.Tag is int) && (int)vtImages[index].Item.Tag > 9)
                            {
                                list.Add(vtImages[index].Item);
                            }
                            else
                            {
                                judge = true;
                            }
                        }
                        listView_SearchView.SelectedIndices.Clear();
                        for (int i = 0; i < list.Count; i++)
                        {
                            listView_SearchView.SelectedIndices.Add(list[i].Index);
                        }
                        if (judge)
                        {
                            XMessageBox.Information(Resources.String_InfoNumberNotEditable);
                        }
                        colorLibUI.SearchpopupItemClick(operType, list, listView_SearchView.FocusedItem);
                    }
                    break;
                case 2:
                    if (symbolLibUI != null)
                    {
                        symbolLibUI.SearchpopupItemClick(operType, selItems, listView_SearchView.FocusedItem);
                    }
                    break;
                case 3:
                    if (pntSymbolLibUI != null)
                    {
                        pntSymbolLibUI.SearchpopupItemClick(operType, selItems, listView_SearchView.FocusedItem);
                    }
                    break;
                case 4:
                    if (linSymbolLibUI != null)
                    {
                        linSymbolLibUI.SearchpopupItemClick(operType, selItems, listView_SearchView.FocusedItem);
                    }
                    break;
                case 5:
                    if (regSymbolLibUI != null)
                    {
                        regSymbolLibUI.SearchpopupItemClick(operType, selItems, listView_SearchView.FocusedItem);
                    }
                    break;
                case 6:
                    if (symbol3DLibUI != null)
                    {
                        symbol3DLibUI.SearchpopupItemClick(operType, selItems, listView_SearchView.FocusedItem);
                    }
                    break;
                case 7:
                    if (pntSymbol3DLibUI != null)
                    {
                        pntSymbol3DLibUI.SearchpopupItemClick(operType, selItems, listView_SearchView.FocusedItem);
                    }
                    break;
                case 8:
                    if (linSymbol3DLibUI != null)
                    {
                        linSymbol3DLibUI.SearchpopupItemClick(operType, selItems, listView_SearchView.FocusedItem);
                    }
                    break;
                case 9:
                    if (regSymbol3DLibUI != null)
                    {
                        regSymbol3DLibUI.SearchpopupItemClick(operType, selItems, listView_SearchView.FocusedItem);
                    }
                    break;
            }
        }
        private void UpDateItem(ListViewItem lvi)
        {
            // Copies the four column texts of a changed row into the matching entry of vtImages
            // and drops its cached image, so the next retrieval redraws it. Colors (typeFlag 0)
            // and 3D symbols (typeFlag 2) match on the int Tag. 2D symbols (typeFlag 1) match on
            // geometry, number and sub number, and also take the new Symbol as Tag. Only the first
            // match is updated.
            if (lvi != null && lvi.Tag != null)
            {
                if (typeFlag == 0)//颜色
                {
                    int index = (int)lvi.Tag;
                    foreach (MyItem item in vtImages)
                    {
                        ListViewItem listItem = item.Item;
                        if (listItem.Tag is int)
                        {
                            int itemIndex = (int)listItem.Tag;
                            if (itemIndex == index)
                            {
                                listItem.Text = lvi.Text;
                                listItem.SubItems[0].Text = lvi.SubItems[0].Text;
                                listItem.SubItems[1].Text = lvi.SubItems[1].Text;
                                listItem.SubItems[2].Text = lvi.SubItems[2].Text;
                                listItem.SubItems[3].Text = lvi.SubItems[3].Text;
                                // Setting Image to null and ImageIndex to -1 makes
                                // RetrieveVirtualItem treat the row as undrawn and add a fresh
                                // image.
                                item.Image = null;
                                item.Item = listItem;
                                item.Item.ImageIndex = -1;
                                break;
                            }
                        }
                    }
                }
                else if (typeFlag == 2)//矢量符号库符号
                {
                    int index = (int)lvi.Tag;
                    foreach (MyItem item in vtImages)
                    {
                        ListViewItem listItem = item.Item;
                        if (listItem.Tag is int)
                        {
                            int itemIndex = (int)listItem.Tag;
                            if (itemIndex == index)
                            {
                                listItem.Text = lvi.Text;
                                listItem.SubItems[0].Text = lvi.SubItems[0].Text;
                                listItem.SubItems[1].Text = lvi.SubItems[1].Text;
                                listItem.SubItems[2].Text = lvi.SubItems[2].Text;
                                listItem.SubItems[3].Text = lvi.SubItems[3].Text;
                                item.Image = null;
                                item.Item = listItem;
                                item.Item.ImageIndex = -1;
                                break;
                            }
                        }
                    }
                }
                else if (typeFlag == 1)//矢量库符号
                {
                    Symbol symbol = lvi.Tag as Symbol;
                    if (symbol != null)
                    {
                        foreach (MyItem item in vtImages)
                        {
                            ListViewItem listItem = item.Item;
                            if (listItem.Tag is Symbol)
                            {
                                Symbol itemSym = listItem.Tag as Symbol;
                                if (itemSym.GeomType == symbol.GeomType &&
                                    itemSym.SymbolNo == symbol.SymbolNo &&
                                    itemSym.SymbolSubNo == symbol.SymbolSubNo)
                                {
                                    listItem.Text = lvi.Text;
                                    listItem.SubItems[0].Text = lvi.SubItems[0].Text;
                                    listItem.SubItems[1].Text = lvi.SubItems[1].Text;
                                    listItem.SubItems[2].Text = lvi.SubItems[2].Text;
                                    listItem.SubItems[3].Text = lvi.SubItems[3].Text;
                                    listItem.Tag = symbol;
                                    item.Image = null;
                                    item.Item = listItem;
                                    item.Item.ImageIndex = -1;
                                    break;
                                }
                            }
                        }
                    }
                }
                // Refresh repaints the list so the virtual rows are fetched again with the new
                // texts.
                listView_SearchView.Refresh();
            }
        }

        private void InitQueryItemListView(TreeListNode node)
        {
            // Resets the search list for a newly focused node: it is hidden, emptied and given
            // columns for that kind. Colors get name, number, RGB and CMYK. Any symbol kind (type
            // 2 to 9) gets name, type, number and class. Font and root nodes get no columns. The
            // column order is what PopuCommandFinishedEvent and RetrieveVirtualItem rely on when
            // they index subitems.
            barStaticItem_Search.Visibility = BarItemVisibility.Never;
            listView_SearchView.Visible = false;
            listView_SearchView.Columns.Clear();
            listView_SearchView.VirtualListSize = 0;

            /* 搜索结果列表 */
            int type = GetTypeByNode(node);
            if (type == 1)
            {
                ColumnHeader columnName = new ColumnHeader();
                columnName.Text = Resources.String_Name1;
                columnName.Width = 120;
                ColumnHeader columnNo = new ColumnHeader();
                columnNo.Text = Resources.String_Number1;
                columnNo.Width = 120;
                ColumnHeader columnRGB = new ColumnHeader();
                columnRGB.Text = "RGB";
                columnRGB.Width = 120;
                ColumnHeader columnCMYK = new ColumnHeader();
                columnCMYK.Text = "CMYK";
                columnCMYK.Width = 120;
                listView_SearchView.Columns.AddRange(new ColumnHeader[] { columnName, columnNo, columnRGB, columnCMYK });
            }
            else if (type > 1)
            {
                ColumnHeader columnName = new ColumnHeader();
                columnName.Text = Resources.String_Name1;
                columnName.Width = 120;
                ColumnHeader columnType = new ColumnHeader();
                columnType.Text = Resources.String_Type;
                columnType.Width = 120;
                ColumnHeader columnNo = new ColumnHeader();
                columnNo.Text = Resources.String_Number1;
                columnNo.Width = 120;
                ColumnHeader columnClass = new ColumnHeader();
                columnClass.Text = Resources.String_Class;
                columnClass.Width = 120;
                listView_SearchView.Columns.AddRange(new ColumnHeader[] { columnName, columnType, columnNo, columnClass });
            }
            // The list view also takes the current display mode, so the search results look like
            // the library view they replace.
            listView_SearchView.View = GetViewState();

        }
        private int GetTypeByNode(TreeListNode node)
        {
            // Maps a node to the type code used for search routing. Level 1: font 0, color 1, 2D
            // symbol 2, 3D symbol 6. Level 2: 2D point, line, region give 3, 4, 5, and 3D give 7,
            // 8, 9. Root nodes and null give -1. Example: the 3D line leaf has a parent Tag
            // holding a Symbol3DLibrary and a Tag of ST_3D_LINE, so it maps to 8.
            int type = -1;
            if (node != null)
            {
                if (node.Level == 1)
                {
                    /* 其他显示为3维库 */
                    SymbolLibrary symbolLib = null;
                    ColorLibrary colorLib = null;
                    FontLibrary fontLib = null;
                    Symbol3DLibrary symbol3DLib = null;
                    // A group node's library is resolved on first visit by matching its caption
                    // against the resource labels, then cached in Tag. Later calls take the else
                    // branch and only cast.
                    if (node.Tag == null)
                    {
                        if (node[0].ToString() == Resources.String_SymbolLibrary)
                        {
                            symbolLib = (node.ParentNode.Tag as SystemLibrary).GetSymbolLibrary();
                            node.Tag = symbolLib;
                        }
                        else if (node[0].ToString() == Resources.String_ColorLibrary)
                        {
                            colorLib = (node.ParentNode.Tag as SystemLibrary).GetColorLibrary();
                            node.Tag = colorLib;
                        }
                        else if (node[0].ToString() == Resources.String_FontLibrary)
                        {
                            fontLib = (node.ParentNode.Tag as SystemLibrary).GetFontLibrary();
                            node.Tag = fontLib;
                        }
                        else if (node[0].ToString() == Resources.String_3DSymbolLibrary)
                        {
                            symbol3DLib = (node.ParentNode.Tag as SystemLibrary).GetSymbol3DLibrary();
                            node.Tag = symbol3DLib;
                        }
                    }
                    else
                    {
                        symbolLib = node.Tag as SymbolLibrary;
                        colorLib = node.Tag as ColorLibrary;
                        fontLib = node.Tag as FontLibrary;
                        symbol3DLib = node.Tag as Symbol3DLibrary;
                    }
                    if (fontLib != null)
                    {
                        type = 0;
                    }
                    else if (colorLib != null)
                    {
                        type = 1;
                    }
                    else if (symbolLib != null)
                    {
                        type = 2;
                    }
                    else if (symbol3DLib != null)
                    {
                        type = 6;
                    }
                }
                else if (treeList1.FocusedNode.Level == 2)
                {
                    /* 其他显示为3维符号 */
                    SymbolLibrary symbolLib = null;
                    Symbol3DLibrary symbol3DLib = null;
                    if (node.ParentNode.Tag == null)
                    {
                        if (node.ParentNode[0].ToString() == Resources.String_SymbolLibrary)
                        {
                            symbolLib = (node.ParentNode.ParentNode.Tag as SystemLibrary).GetSymbolLibrary();
                            node.ParentNode.Tag = symbolLib;
                        }
                        else if (node.ParentNode[0].ToString() == Resources.String_3DSymbolLibrary)
                        {
                            symbol3DLib = (node.ParentNode.ParentNode.Tag as SystemLibrary).GetSymbol3DLibrary();
                            node.ParentNode.Tag = symbol3DLib;
                        }
                    }
                    else
                    {
                        symbolLib = node.ParentNode.Tag as SymbolLibrary;
                        symbol3DLib = node.ParentNode.Tag as Symbol3DLibrary;
                    }
                    if (symbolLib != null)
                    {
                        // The leaf Tag is cast directly to the enum InitSysLibarys stored:
                        // SymbolGeomType for 2D leaves, SymbolType for 3D leaves.
                        SymbolGeomType type2 = (SymbolGeomType)node.Tag;
                        switch (type2)
                        {
                            case SymbolGeomType.SMB_GEOM_POINT:
                                type = 3;
                                break;
                            case SymbolGeomType.SMB_GEOM_LINE:
                                type = 4;
                                break;
                            case SymbolGeomType.SMB_GEOM_REGION:
                                type = 5;
                                break;
                        }
                    }
                    else if (symbol3DLib != null)
                    {
                        var v = (SymbolType)node.Tag;
                        switch (v)
                        {
                            case SymbolType.ST_3D_POINT:
                                type = 7;
                                break;
                            case SymbolType.ST_3D_LINE:
                                type = 8;
                                break;
                            case SymbolType.ST_3D_REGION:
                                type = 9;
                                break;
                        }
                    }
                }
            }
            return type;
        }
        /// <summary>
        /// 清理资源
        /// </summary>
        private void DisposeUI()
        {
            // Disposes every library view and resets each field to null, so the next focus creates
            // new views for the reloaded libraries. Disposing a control also removes it from
            // panelControl2. Callers follow it with InitSysLibarys.
            if (symbolLibUI != null)
            {
                symbolLibUI.Dispose();
                this.symbolLibUI = null;
            }
            if (pntSymbolLibUI != null)
            {
                pntSymbolLibUI.Dispose();
                this.pntSymbolLibUI = null;
            }
            if (linSymbolLibUI != null)
            {
                linSymbolLibUI.Dispose();
                this.linSymbolLibUI = null;
            }
            if (regSymbolLibUI != null)
            {
                regSymbolLibUI.Dispose();
                this.regSymbolLibUI = null;
            }
            if (colorLibUI != null)
            {
                colorLibUI.Dispose();
                this.colorLibUI = null;
            }
            if (fontLibUI != null)
            {
                fontLibUI.Dispose();
                this.fontLibUI = null;
            }
            if (symbol3DLibUI != null)
            {
                symbol3DLibUI.Dispose();
                this.symbol3DLibUI = null;
            }
            if (pntSymbol3DLibUI != null)
            {
                pntSymbol3DLibUI.Dispose();
                this.pntSymbol3DLibUI = null;
            }
            if (linSymbol3DLibUI != null)
            {
                linSymbol3DLibUI.Dispose();
                this.linSymbol3DLibUI = null;
            }
            if (regSymbol3DLibUI != null)
            {
                regSymbol3DLibUI.Dispose();
                this.regSymbol3DLibUI = null;
            }
            // Clearing the shared clipboard means no cut or copied entry survives the reload of
            // the libraries it came from.
            SystemLibClipBoard.Clear();
        }

        private Symbol3D GetSymbol3D(int index)
        {
            // Loads a 3D symbol by index from the focused system library's 3D library, or returns
            // null when there is no library. Both callers in this class dispose the returned
            // symbol after reading it.
            Symbol3D sym = null;
            SystemLibrary syslib = GetCurSystemLib();
            if (syslib != null)
            {
                Symbol3DLibrary symLib = syslib.GetSymbol3DLibrary();
                if (symLib != null)
                {
                    symLib.GetSymbol(index, 0.0f, out sym);
                }
            }
            return sym;
        }
        /// <summary>
        /// 初始化layout
        /// </summary>
        private void InitListView(bool bClearItem = true)
        {
            // Replaces both image lists with new empty ones, and with the default argument also
            // empties the rows and disposes their images. The old lists are detached from the list
            // view before they are disposed, and the new ones are attached only after their sizes
            // are set. The constructor and every search call it with the default of true.
            if (bClearItem)
            {
                listView_SearchView.VirtualListSize = 0;
            }

            listView_SearchView.SmallImageList = null;
            listView_SearchView.LargeImageList = null;
            imageList_Small.Images.Clear();
            imageList_Large.Images.Clear();
            imageList_Small.Dispose();
            imageList_Large.Dispose();
            imageList_Small = new ImageList();
            imageList_Large = new ImageList();

            // Setup Large ImageList
            imageList_Large.ColorDepth = ColorDepth.Depth8Bit;
            // The 48x48 large size is also the size passed to DrawSymbolItem.DrawSymbol and
            // DrawImage, so images are drawn at large-icon size. The same image is added to the
            // 32x32 small list, which scales it down.
            imageList_Large.ImageSize = new Size(48, 48);
            imageList_Large.TransparentColor = Color.Transparent;

            // Setup Small ImageList
            imageList_Small.ColorDepth = ColorDepth.Depth8Bit;
            imageList_Small.ImageSize = new Size(32, 32);
            imageList_Small.TransparentColor = Color.Transparent;

            listView_SearchView.SmallImageList = imageList_Small;
            listView_SearchView.LargeImageList = imageList_Large;

            // The images are disposed after the lists that displayed them have been replaced, and
            // vtImages is then emptied so its count matches the zero virtual size set above.
            if (bClearItem)
            {
                foreach (MyItem item in vtImages)
                {
                    if (item.Image != null)
                    {
                        item.Image.Dispose();
                    }
                }
                vtImages.Clear();
            }
        }

        private void ClearListView()
        {
            // Ends search mode's data: typeFlag returns to -1 and the virtual size drops to zero
            // before the entries go, so the list never refers to positions past vtImages. Images
            // are disposed and the image lists are emptied but kept, unlike InitListView, which
            // recreates them.
            typeFlag = -1;
            listView_SearchView.VirtualListSize = 0;
            foreach (MyItem item in vtImages)
            {
                if (item.Image != null)
                {
                    item.Image.Dispose();
                }
            }
            vtImages.Clear();
            imageList_Small.Images.Clear();
            imageList_Large.Images.Clear();
        }
        /// <summary>
        /// 系统库管理窗体第一次显示时候，显示通用库的第一个库
        /// </summary>
        private void SystemLibManageForm_Shown(object sender, EventArgs e)
        {
            // Focuses the first child of the first child of the first root, which is the 2D point
            // leaf of the first library. The assignment raises FocusedNodeChanged, which shows
            // that view.
            if (treeList1.Nodes.Count > 0 && treeList1.Nodes[0].HasChildren)
            {
                treeList1.FocusedNode = treeList1.Nodes[0].FirstNode.FirstNode;
            }
        }
        /// <summary>
        /// 窗体关闭的时候，清理资源
        /// </summary>
        private void SystemLibManageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The shared clipboard is emptied when the form closes, so entries copied here do not
            // outlive it.
            SystemLibClipBoard.Clear();
        }

        private void SystemLibManageForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape. KeyPreview is on in the designer, so this fires even while a
            // child control has focus.
            if (e.KeyChar == (char)27)
                this.Close();
        }

        private void CalcAndSetColumnBestWidth(DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            // Width rules: a fixed-width column keeps its width, an editor with a best-fit width
            // uses it, and otherwise every node is measured with TreeListOperationColumnBestWidth.
            // Graphics are taken before the measurement and released in finally, so a failed
            // measurement still releases them. An empty tree yields 0.
            int columnBestWidth = -1;
            if (column.OptionsColumn.FixedWidth)
            {
                columnBestWidth = column.Width;
            }
            else if (column.ColumnEdit != null && column.ColumnEdit.BestFitWidth > -1)
            {
                columnBestWidth = column.ColumnEdit.BestFitWidth;
            }
            else
            {
                TreeListOperationColumnBestWidth calc = new TreeListOperationColumnBestWidth(treeList1, column);
                treeList1.ViewInfo.GInfo.AddGraphics(null);
                try
                {
                    treeList1.NodesIterator.DoOperation(calc);
                }
                finally
                {
                    treeList1.ViewInfo.GInfo.ReleaseGraphics();
                }
                columnBestWidth = calc.BestWidth;
            }
            if (treeList1.Nodes.Count == 0)
            {
                columnBestWidth = 0;
            }
            // Setting MinWidth to the same value stops the column from being narrowed below the
            // widest caption.
            column.MinWidth = columnBestWidth;//控制显示差异
            column.Width = columnBestWidth;
        }

        private void treeList1_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            // Each node change recomputes the width, except during InitSysLibarys, which measures
            // once at the end.
            if (!isUpdating)
            {
                CalcAndSetColumnBestWidth(treeListColumn1);
            }
        }

        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Sets up the form for the focused node: it leaves search mode, resets the result
            // list, names the node in the status bar, hides every other view, shows the one for
            // this node, and fills the search-mode combo. isChanged is false throughout, so combo
            // changes made here do not set tooltips. Nothing happens while the tree is being
            // rebuilt or when no node is focused.
            if (!isUpdating && e.Node != null)
            {
                isChanged = false;
                // Clearing a non-empty search value raises barEdit_SearchValue_EditValueChanged,
                // which leaves search mode and shows the previous library view before the new one
                // is picked.
                if (!String.IsNullOrEmpty(barEditItem_SearchValue.EditValue as String))
                {
                    barEditItem_SearchValue.EditValue = null;
                }
                InitQueryItemListView(e.Node);
                if (e.Node.Level != 0)
                {
                    // Root nodes leave the name field as it was; only library and leaf nodes write
                    // their caption there.
                    barStaticItem_Name.Caption = e.Node[0].ToString();
                }
                barStaticItem_TotalCount.Visibility = BarItemVisibility.Never;
                barStaticItem_Info.Visibility = BarItemVisibility.Never;
                barStaticItem_SelCount.Visibility = BarItemVisibility.Never;
                // Root nodes show no view and disable searching and the display menu. The last
                // view stays visible until a library node is focused.
                if (e.Node.Level == 0)
                {
                    repositoryItemComboBox1.Items.Clear();
                    barEditItem_SearchMode.EditValue = "";
                    barEditItem_SearchMode.Enabled = false;
                    barEditItem_SearchValue.Enabled = false;
                    barButtonItem_Search.Enabled = false;
                    barSubItem_Display.Enabled = false;
                }
                else
                {
                    if (e.Node.Level == 1)
                    {
                        SymbolLibrary symbolLib = null;
                        ColorLibrary colorLib = null;
                        FontLibrary fontLib = null;
                        Symbol3DLibrary symbol3DLib = null;
                        // Same lazy resolve-and-cache of the group's library as in GetTypeByNode.
                        // Whichever runs first for a node fills its Tag.
                        if (e.Node.Tag == null)
                        {
                            if (e.Node[0].ToString() == Resources.String_SymbolLibrary)
                            {
                                symbolLib = (e.Node.ParentNode.Tag as SystemLibrary).GetSymbolLibrary();
                                e.Node.Tag = symbolLib;
                            }
                            else if (e.Node[0].ToString() == Resources.String_ColorLibrary)
                            {
                                colorLib = (e.Node.ParentNode.Tag as SystemLibrary).GetColorLibrary();
                                e.Node.Tag = colorLib;
                            }
                            else if (e.Node[0].ToString() == Resources.String_FontLibrary)
                            {
                                fontLib = (e.Node.ParentNode.Tag as SystemLibrary).GetFontLibrary();
                                e.Node.Tag = fontLib;
                            }
                            else if (e.Node[0].ToString() == Resources.String_3DSymbolLibrary)
                            {
                                symbol3DLib = (e.Node.ParentNode.Tag as SystemLibrary).GetSymbol3DLibrary();
                                e.Node.Tag = symbol3DLib;
                            }
                        }
                        else
                        {
                            symbolLib = e.Node.Tag as SymbolLibrary;
                            colorLib = e.Node.Tag as ColorLibrary;
                            fontLib = e.Node.Tag as FontLibrary;
                            symbol3DLib = e.Node.Tag as Symbol3DLibrary;
                        }
                        if (symbolLib != null)
                        {
                            if (colorLibUI != null) { colorLibUI.Visible = false; }
                            if (fontLibUI != null) { fontLibUI.Visible = false; }
                            if (pntSymbolLibUI != null) { pntSymbolLibUI.Visible = false; }
                            if (linSymbolLibUI != null) { linSymbolLibUI.Visible = false; }
                            if (regSymbolLibUI != null) { regSymbolLibUI.Visible = false; }
                            if (symbol3DLibUI != null) { symbol3DLibUI.Visible = false; }
                            if (pntSymbol3DLibUI != null) { pntSymbol3DLibUI.Visible = false; }
                            if (linSymbol3DLibUI != null) { linSymbol3DLibUI.Visible = false; }
                            if (regSymbol3DLibUI != null) { regSymbol3DLibUI.Visible = false; }
                            if (fontLibUI != null) { fontLibUI.Visible = false; }
                            ShowSymbolUI(SymbolGeomType.SMB_GEOM_UNKNOWN, symbolLib);
                            // Count is read after ShowSymbolUI, which guarantees symbolLibUI
                            // exists by then.
                            barStaticItem_TotalCount.Caption = Resources.String_SymbolTotalCount + symbolLibUI.Count.ToString();
                            barStaticItem_TotalCount.Visibility = BarItemVisibility.Always;

                            // 2D and 3D symbols can be searched by number, name or class; colors
                            // by number, RGB or CMYK. Number is preselected in each case.
                            repositoryItemComboBox1.Items.Clear();
                            repositoryItemComboBox1.Items.AddRange(new object[] { Resources.String_SearchByNo, 
                                Resources.String_SearchByName, Resources.String_SearchByClass });

                            barEditItem_SearchMode.EditValue = Resources.String_SearchByNo;
                            barEditItem_SearchMode.Enabled = true;
                            barEditItem_SearchValue.Enabled = true;
                            barButtonItem_Search.Enabled = true;
                            barSubItem_Display.Enabled = true;
                        }
                        else if (colorLib != null)
                        {
                            if (symbolLibUI != null) { symbolLibUI.Visible = false; }
                            if (pntSymbolLibUI != null) { pntSymbolLibUI.Visible = false; }
                            if (linSymbolLibUI != null) { linSymbolLibUI.Visible = false; }
                            if (regSymbolLibUI != null) { regSymbolLibUI.Visible = false; }
                            if (symbol3DLibUI != null) { symbol3DLibUI.Visible = false; }
                            if (pntSymbol3DLibUI != null) { pntSymbol3DLibUI.Visible = false; }
                            if (linSymbol3DLibUI != null) { linSymbol3DLibUI.Visible = false; }
                            if (regSymbol3DLibUI != null) { regSymbol3DLibUI.Visible = false; }
                            if (fontLibUI != null) { fontLibUI.Visible = false; }
                            ShowColorUI(colorLib);
                            barStaticItem_TotalCount.Caption = Resources.String_ColorTotalCount + colorLibUI.Count.ToString();
                            barStaticItem_TotalCount.Visibility = BarItemVisibility.Always;

                            repositoryItemComboBox1.Items.Clear();
                            repositoryItemComboBox1.Items.AddRange(new object[] { Resources.String_SearchByNo, 
                                Resources.String_SearchByRGB, Resources.String_SearchByCMYK });

                            barEditItem_SearchMode.EditValue = Resources.String_SearchByNo;
                            barEditItem_SearchMode.Enabled = true;
                            barEditItem_SearchValue.Enabled = true;
                            barButtonItem_Search.Enabled = true;
                            barSubItem_Display.Enabled = true;
                        }
                        else if (fontLib != null)
                        {
                            if (symbolLibUI != null) { symbolLibUI.Visible = false; }
                            if (pntSymbolLibUI != null) { pntSymbolLibUI.Visible = false; }
                            if (linSymbolLibUI != null) { linSymbolLibUI.Visible = false; }
                            if (regSymbolLibUI != null) { regSymbolLibUI.Visible = false; }
                            if (symbol3DLibUI != null) { symbol3DLibUI.Visible = false; }
                            if (pntSymbol3DLibUI != null) { pntSymbol3DLibUI.Visible = false; }
                            if (linSymbol3DLibUI != null) { linSymbol3DLibUI.Visible = false; }
                            if (regSymbol3DLibUI != null) { regSymbol3DLibUI.Visible = false; }
                            if (colorLibUI != null) { colorLibUI.Visible = false; }
                            // The font view takes its library in the constructor and switches with
                            // UpdateFontLibUI only when SameLib says the library changed.
                            // Searching and the display menu are disabled for fonts.
                            if (fontLibUI == null)
                            {
                                fontLibUI = new FontLibUI(fontLib);
                                fontLibUI.Dock = DockStyle.Fill;
                                panelControl2.Controls.Add(fontLibUI);
                            }
                            else if (!SameLib(fontLib, fontLibUI.fontLib))
                            {
                                fontLibUI.UpdateFontLibUI(fontLib);
                            }

                            fontLibUI.Visible = true;

                            repositoryItemComboBox1.Items.Clear();
                            barEditItem_SearchMode.EditValue = "";
                            barEditItem_SearchMode.Enabled = false;
                            barEditItem_SearchValue.Enabled = false;
                            barButtonItem_Search.Enabled = false;
                            barSubItem_Display.Enabled = false;
                        }
                        else if (symbol3DLib != null)
                        {
                            if (symbolLibUI != null) { symbolLibUI.Visible = false; }
                            if (pntSymbolLibUI != null) { pntSymbolLibUI.Visible = false; }
                            if (linSymbolLibUI != null) { linSymbolLibUI.Visible = false; }
                            if (regSymbolLibUI != null) { regSymbolLibUI.Visible = false; }
                            if (pntSymbol3DLibUI != null) { pntSymbol3DLibUI.Visible = false; }
                            if (linSymbol3DLibUI != null) { linSymbol3DLibUI.Visible = false; }
                            if (regSymbol3DLibUI != null) { regSymbol3DLibUI.Visible = false; }
                            if (colorLibUI != null) { colorLibUI.Visible = false; }
                            if (fontLibUI != null) { fontLibUI.Visible = false; }
                            ShowSymbol3DUI(SymbolType.ST_3D_Composite, symbol3DLib);
                            barStaticItem_TotalCount.Caption = Resources.String_SymbolTotalCount + symbol3DLibUI.Count.ToString();
                            barStaticItem_TotalCount.Visibility = BarItemVisibility.Always;
                            repositoryItemComboBox1.Items.Clear();
                            repositoryItemComboBox1.Items.AddRange(new object[] { Resources.String_SearchByNo, 
                                Resources.String_SearchByName, Resources.String_SearchByClass });

                            barEditItem_SearchMode.EditValue = Resources.String_SearchByNo;
                            barEditItem_SearchMode.Enabled = true;
                            barEditItem_SearchValue.Enabled = true;
                            barButtonItem_Search.Enabled = true;
                            barSubItem_Display.Enabled = true;
                        }
                    }
                    else if (e.Node.Level == 2)
                    {
                        SymbolLibrary symbolLib = null;
                        Symbol3DLibrary symbol3DLib = null;
                        if (e.Node.ParentNode.Tag == null)
                        {
                            if (e.Node.ParentNode[0].ToString() == Resources.String_SymbolLibrary)
                            {
                                symbolLib = (e.Node.ParentNode.ParentNode.Tag as SystemLibrary).GetSymbolLibrary();
                                e.Node.ParentNode.Tag = symbolLib;
                            }
                            else if (e.Node.ParentNode[0].ToString() == Resources.String_3DSymbolLibrary)
                            {
                                symbol3DLib = (e.Node.ParentNode.ParentNode.Tag as SystemLibrary).GetSymbol3DLibrary();
                                e.Node.ParentNode.Tag = symbol3DLib;
                            }
                        }
                        else
                        {
                            symbolLib = e.Node.ParentNode.Tag as SymbolLibrary;
                            symbol3DLib = e.Node.ParentNode.Tag as Symbol3DLibrary;
                        }
                        if (symbolLib != null)
                        {
                            if (colorLibUI != null) { colorLibUI.Visible = false; }
                            if (fontLibUI != null) { fontLibUI.Visible = false; }
                            if (symbolLibUI != null) { symbolLibUI.Visible = false; }
                            if (symbol3DLibUI != null) { symbol3DLibUI.Visible = false; }
                            if (pntSymbol3DLibUI != null) { pntSymbol3DLibUI.Visible = false; }
                            if (linSymbol3DLibUI != null) { linSymbol3DLibUI.Visible = false; }
                            if (regSymbol3DLibUI != null) { regSymbol3DLibUI.Visible = false; }
                            int pntSymCount = 0;
                            // The leaf Tag is the SymbolGeomType stored in InitSysLibarys. Only
                            // the sibling views of other geometries need hiding here, because
                            // every other kind was hidden above.
                            SymbolGeomType symType = (SymbolGeomType)e.Node.Tag;
                            switch (symType)
                            {
                                case SymbolGeomType.SMB_GEOM_POINT:
                                    if (linSymbolLibUI != null) { linSymbolLibUI.Visible = false; }
                                    if (regSymbolLibUI != null) { regSymbolLibUI.Visible = false; }
                                    ShowSymbolUI(SymbolGeomType.SMB_GEOM_POINT, symbolLib);
                                    pntSymCount = pntSymbolLibUI.Count;
                                    break;
                                case SymbolGeomType.SMB_GEOM_LINE:
                                    if (pntSymbolLibUI != null) { pntSymbolLibUI.Visible = false; }
                                    if (regSymbolLibUI != null) { regSymbolLibUI.Visible = false; }
                                    ShowSymbolUI(SymbolGeomType.SMB_GEOM_LINE, symbolLib);
                                    pntSymCount = linSymbolLibUI.Count;
                                    break;
                                case SymbolGeomType.SMB_GEOM_REGION:
                                    if (pntSymbolLibUI != null) { pntSymbolLibUI.Visible = false; }
                                    if (linSymbolLibUI != null) { linSymbolLibUI.Visible = false; }
                                    ShowSymbolUI(SymbolGeomType.SMB_GEOM_REGION, symbolLib);
                                    pntSymCount = regSymbolLibUI.Count;
                                    break;
                            }
                            // pntSymCount holds the count of whichever geometry view was shown,
                            // not only the point view.
                            barStaticItem_TotalCount.Caption = Resources.String_SymbolTotalCount + pntSymCount;
                            barStaticItem_TotalCount.Visibility = BarItemVisibility.Always;
                            repositoryItemComboBox1.Items.Clear();
                            repositoryItemComboBox1.Items.AddRange(new object[] { Resources.String_SearchByNo, 
                                Resources.String_SearchByName, Resources.String_SearchByClass });

                            barEditItem_SearchMode.EditValue = Resources.String_SearchByNo;
                            barEditItem_SearchMode.Enabled = true;
                            barButtonItem_Search.Enabled = barEditItem_SearchValue.Enabled = true;
                            barSubItem_Display.Enabled = true;
                        }
                        else if (symbol3DLib != null)
                        {
                            if (colorLibUI != null) { colorLibUI.Visible = false; }
                            if (fontLibUI != null) { fontLibUI.Visible = false; }
                            if (symbolLibUI != null) { symbolLibUI.Visible = false; }
                            if (symbol3DLibUI != null) { symbol3DLibUI.Visible = false; }
                            if (pntSymbolLibUI != null) { pntSymbolLibUI.Visible = false; }
                            if (linSymbolLibUI != null) { linSymbolLibUI.Visible = false; }
                            if (regSymbolLibUI != null) { regSymbolLibUI.Visible = false; }
                            int pntSymCount = 0;
                            // 3D leaves carry a SymbolType, and the matching 3D view is shown the
                            // same way as the 2D leaves.
                            SymbolType symType = (SymbolType)e.Node.Tag;
                            switch (symType)
                            {
                                case SymbolType.ST_3D_POINT:
                                    if (linSymbol3DLibUI != null) { linSymbol3DLibUI.Visible = false; }
                                    if (regSymbol3DLibUI != null) { regSymbol3DLibUI.Visible = false; }
                                    ShowSymbol3DUI(SymbolType.ST_3D_POINT, symbol3DLib);
                                    pntSymCount = pntSymbol3DLibUI.Count;
                                    break;
                                case SymbolType.ST_3D_LINE:
                                    if (pntSymbol3DLibUI != null) { pntSymbol3DLibUI.Visible = false; }
                                    if (regSymbol3DLibUI != null) { regSymbol3DLibUI.Visible = false; }
                                    ShowSymbol3DUI(SymbolType.ST_3D_LINE, symbol3DLib);
                                    pntSymCount = linSymbol3DLibUI.Count;
                                    break;
                                case SymbolType.ST_3D_REGION:
                                    if (pntSymbol3DLibUI != null) { pntSymbol3DLibUI.Visible = false; }
                                    if (linSymbol3DLibUI != null) { linSymbol3DLibUI.Visible = false; }
                                    ShowSymbol3DUI(SymbolType.ST_3D_REGION, symbol3DLib);
                                    pntSymCount = regSymbol3DLibUI.Count;
                                    break;
                            }
                            barStaticItem_TotalCount.Caption = Resources.String_SymbolTotalCount + pntSymCount;
                            barStaticItem_TotalCount.Visibility = BarItemVisibility.Always;
                            repositoryItemComboBox1.Items.Clear();
                            repositoryItemComboBox1.Items.AddRange(new object[] { Resources.String_SearchByNo, 
                                Resources.String_SearchByName, Resources.String_SearchByClass });

                            barEditItem_SearchMode.EditValue = Resources.String_SearchByNo;
                            barEditItem_SearchMode.Enabled = true;
                            barButtonItem_Search.Enabled = barEditItem_SearchValue.Enabled = true;
                            barSubItem_Display.Enabled = true;
                        }
                    }
                }
                // Restored after every branch, so later user changes to the search-mode combo
                // update the tooltip again.
                isChanged = true;
            }
        }

        private void barButtonItem11_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The four items behave as a radio group: all are cleared, and then the clicked one is
            // checked, which keeps GetViewState unambiguous. Only the first visible view in the
            // chain gets the new mode. Hidden views pick it up in LibraryUI_VisibleChanged when
            // shown, and the search list takes it directly at the end.
            barCheckItem_LargeIcon.Checked = barCheckItem_SmallIcon.Checked = barCheckItem_Details.Checked = barCheckItem_List.Checked = false;
            View viewState = View.LargeIcon;
            if (e.Item == barCheckItem_LargeIcon)
            {
                viewState = View.LargeIcon;
            }
            else if (e.Item == barCheckItem_SmallIcon)
            {
                viewState = View.SmallIcon;
            }
            else if (e.Item == barCheckItem_Details)
            {
                viewState = View.Details;
            }
            else if (e.Item == barCheckItem_List)
            {
                viewState = View.List;
            }
            if (e.Item is BarCheckItem)
            {
                (e.Item as BarCheckItem).Checked = true;
            }

            if (symbolLibUI != null && symbolLibUI.Visible)
            {
                symbolLibUI.UpdateListView(viewState);
            }
            else if (pntSymbolLibUI != null && pntSymbolLibUI.Visible)
            {
                pntSymbolLibUI.UpdateListView(viewState);
            }
            else if (linSymbolLibUI != null && linSymbolLibUI.Visible)
            {
                linSymbolLibUI.UpdateListView(viewState);
            }
            else if (regSymbolLibUI != null && regSymbolLibUI.Visible)
            {
                regSymbolLibUI.UpdateListView(viewState);
            }
            else if (colorLibUI != null && colorLibUI.Visible)
            {
                colorLibUI.UpdateListView(viewState);
            }
            else if (symbol3DLibUI != null && symbol3DLibUI.Visible)
            {
                symbol3DLibUI.UpdateListView(viewState);
            }
            else if (pntSymbol3DLibUI != null && pntSymbol3DLibUI.Visible)
            {
                pntSymbol3DLibUI.UpdateListView(viewState);
            }
            else if (linSymbol3DLibUI != null && linSymbol3DLibUI.Visible)
            {
                linSymbol3DLibUI.UpdateListView(viewState);
            }
            else if (regSymbol3DLibUI != null && regSymbol3DLibUI.Visible)
            {
                regSymbol3DLibUI.UpdateListView(viewState);
            }
            listView_SearchView.View = viewState;
        }
        private void simpleButton_CreateSystemLibrary_Click(object sender, EventArgs e)
        {
            // After a new library is created, the collection is reopened, every view is discarded
            // and the tree is rebuilt. The new library's root is then found by its caption and its
            // first child, the 2D symbol group, is focused. If the caption differs from the name,
            // as for the default library's label, no node is found and focus is left as the
            // rebuild set it.
            using (CreateSystemLibForm form = new CreateSystemLibForm())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    SystemLibrarys.GetSystemLibrarys().ReOpen();
                    DisposeUI();
                    /* 重新加载 系统库 */
                    InitSysLibarys();
                    TreeListNode node = treeList1.FindNodeByFieldValue(treeListColumn1.FieldName, form.SystemLibName);
                    if (node != null)
                    {
                        treeList1.FocusedNode = node.FirstNode;
                    }
                }
            }
        }

        private void simpleButton_Convert6To7_Click(object sender, EventArgs e)
        {
            // After a successful conversion the collection is reopened and the tree and views are
            // rebuilt, so converted libraries show up.
            using (LibCvt6To7Form form = new LibCvt6To7Form())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    SystemLibrarys.GetSystemLibrarys().ReOpen();
                    /* 重新加载 系统库 */
                    DisposeUI();
                    InitSysLibarys();
                }
            }
        }

        private void simpleButton_Convert7To6_Click(object sender, EventArgs e)
        {
            // This conversion does not reload anything here, whatever the dialog returns.
            using (LibCvt7To6Form form = new LibCvt7To6Form())
            {
                form.ShowDialog();
            }
        }
        private void simpleButton_RecycleBin_Click(object sender, EventArgs e)
        {
            // When the recycle bin reports restored symbols, the views are discarded and the tree
            // rebuilt, and focus returns to the node that has the saved Id in the new tree. Focus
            // is cleared first, so assigning it again is a real change and raises
            // FocusedNodeChanged. If no node has that Id, focus stays cleared.
            bool isChange = false;
            using (SymbolsRecycleBinForm form = new SymbolsRecycleBinForm())
            {
                form.ShowDialog();
                isChange = form.SymbolsIsChange();//符号是否恢复
            }
            if (isChange)
            {
                int focusNodeId = treeList1.FocusedNode.Id;
                DisposeUI();
                /* 重新加载 系统库 */
                InitSysLibarys();
                treeList1.FocusedNode = null;
                TreeListNode node = treeList1.FindNodeByID(focusNodeId);
                if (node != null)
                {
                    treeList1.FocusedNode = node;
                }
            }
        }
        private void colorSelectUserControl1_SelectColorChangedEvent()
        {
            // Takes the new background number, paints the drop-down button with that color (looked
            // up in the default system library) and inverted text, shows the number as its
            // caption, and closes the popup. Visible views repaint now; hidden ones catch up when
            // shown. The search list gets the converted color directly, because its rows have no
            // per-view background.
            backClrNo = colorSelectUserControl1.SelectColorNumber;
            Color clr = RalteTec2Color(backClrNo);
            dropDownButton.BackColor = clr;
            dropDownButton.Appearance.BackColor = clr;
            dropDownButton.Appearance.BackColor2 = clr;
            dropDownButton.ForeColor = ReverseColor(clr);
            dropDownButton.Text = backClrNo.ToString();
            dropDownButton.HideDropDown();
            if (symbolLibUI != null && symbolLibUI.Visible)
            {
                symbolLibUI.UpdateBackColor(backClrNo);
            }
            if (pntSymbolLibUI != null && pntSymbolLibUI.Visible)
            {
                pntSymbolLibUI.UpdateBackColor(backClrNo);
            }
            if (linSymbolLibUI != null && linSymbolLibUI.Visible)
            {
                linSymbolLibUI.UpdateBackColor(backClrNo);
            }
            if (regSymbolLibUI != null && regSymbolLibUI.Visible)
            {
                regSymbolLibUI.UpdateBackColor(backClrNo);
            }
            if (symbol3DLibUI != null && symbol3DLibUI.Visible)
            {
                symbol3DLibUI.UpdateBackColor(backClrNo);
            }
            if (pntSymbol3DLibUI != null && pntSymbol3DLibUI.Visible)
            {
                pntSymbol3DLibUI.UpdateBackColor(backClrNo);
            }
            if (linSymbol3DLibUI != null && linSymbol3DLibUI.Visible)
            {
                linSymbol3DLibUI.UpdateBackColor(backClrNo);
            }
            if (regSymbol3DLibUI != null && regSymbol3DLibUI.Visible)
            {
                regSymbol3DLibUI.UpdateBackColor(backClrNo);
            }
            listView_SearchView.BackColor = clr;
        }

        private void repositoryItemComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets an example tooltip for the search value to the expected format: three
            // comma-separated components for RGB, four for CMYK. Other modes have no tooltip. The
            // sender is the in-place combo editor, so the value is read from that editor.
            if (isChanged)
            {
                DevExpress.XtraEditors.ComboBoxEdit edit = sender as DevExpress.XtraEditors.ComboBoxEdit;
                if (edit != null)
                {
                    string str = edit.EditValue as string;
                    if (str == Resources.String_SearchByRGB)
                    {
                        DevExpress.Utils.SuperToolTip toolTip = new DevExpress.Utils.SuperToolTip();
                        toolTip.Items.Add(Resources.String_Example + "：100,100,100");
                        barEditItem_SearchValue.SuperTip = toolTip;
                    }
                    else if (str == Resources.String_SearchByCMYK)
                    {
                        DevExpress.Utils.SuperToolTip toolTip = new DevExpress.Utils.SuperToolTip();
                        toolTip.Items.Add(Resources.String_Example + "：100,100,100,100");
                        barEditItem_SearchValue.SuperTip = toolTip;
                    }
                    else
                    {
                        barEditItem_SearchValue.SuperTip = null;
                    }
                }
            }
        }

        private void barBtnItemSearch_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Runs only when both the search mode and the value are non-empty strings. Each search
            // starts from an empty result list and new image lists.
            if (barEditItem_SearchMode.EditValue != null && barEditItem_SearchValue.EditValue != null)
            {
                string mode = barEditItem_SearchMode.EditValue as string;
                string value = barEditItem_SearchValue.EditValue as string;
                if (!String.IsNullOrEmpty(mode) && !String.IsNullOrEmpty(value))
                {
                    /* 刷新清理listView */
                    InitListView(true);
                    /* 根据输入条件搜索数据 */
                    if (!listView_SearchView.Visible)
                    {
                        // First search from a library view: the list is made visible before the
                        // view searches, so status events raised during the search take the
                        // search-mode branch. Then the view that was visible searches and is
                        // hidden. typeFlag is set here, and LibUI_SearchResultChangedEvent may
                        // replace it with the type the view reports.
                        listView_SearchView.Visible = true;
                        if (symbolLibUI != null && symbolLibUI.Visible)
                        {
                            typeFlag = 1;
                            symbolLibUI.SearchSymbol(mode, value);
                            symbolLibUI.Visible = false;
                        }
                        else if (pntSymbolLibUI != null && pntSymbolLibUI.Visible)
                        {
                            typeFlag = 1;
                            pntSymbolLibUI.SearchSymbol(mode, value);
                            pntSymbolLibUI.Visible = false;
                        }
                        else if (linSymbolLibUI != null && linSymbolLibUI.Visible)
                        {
                            typeFlag = 1;
                            linSymbolLibUI.SearchSymbol(mode, value);
                            linSymbolLibUI.Visible = false;
                        }
                        else if (regSymbolLibUI != null && regSymbolLibUI.Visible)
                        {
                            typeFlag = 1;
                            regSymbolLibUI.SearchSymbol(mode, value);
                            regSymbolLibUI.Visible = false;
                        }
                        else if (colorLibUI != null && colorLibUI.Visible)
                        {
                            typeFlag = 0;
                            colorLibUI.SearchColor(mode, value);
                            colorLibUI.Visible = false;
                        }
                        else if (symbol3DLibUI != null && symbol3DLibUI.Visible)
                        {
                            typeFlag = 2;
                            symbol3DLibUI.SearchSymbol(mode, value);
                            symbol3DLibUI.Visible = false;
                        }
                        else if (pntSymbol3DLibUI != null && pntSymbol3DLibUI.Visible)
                        {
                            typeFlag = 2;
                            pntSymbol3DLibUI.SearchSymbol(mode, value);
                            pntSymbol3DLibUI.Visible = false;
                        }
                        else if (linSymbol3DLibUI != null && linSymbol3DLibUI.Visible)
                        {
                            typeFlag = 2;
                            linSymbol3DLibUI.SearchSymbol(mode, value);
                            linSymbol3DLibUI.Visible = false;
                        }
                        else if (regSymbol3DLibUI != null && regSymbol3DLibUI.Visible)
                        {
                            typeFlag = 2;
                            regSymbol3DLibUI.SearchSymbol(mode, value);
                            regSymbol3DLibUI.Visible = false;
                        }
                    }
                    else
                    {
                        // Repeat search while the results are already showing: no library view is
                        // visible, so the target is found from the focused node's type code
                        // instead.
                        listView_SearchView.VirtualListSize = 0;
                        TreeListNode node = treeList1.FocusedNode;
                        if (node != null)
                        {
                            int type = GetTypeByNode(node);
                            switch (type)
                            {
                                case 1:
                                    if (colorLibUI != null)
                                    {
                                        typeFlag = 0;
                                        colorLibUI.SearchColor(mode, value);
                                    }
                                    break;
                                case 2:
                                    if (symbolLibUI != null)
                                    {
                                        typeFlag = 1;
                                        symbolLibUI.SearchSymbol(mode, value);
                                    }
                                    break;
                                case 3:
                                    if (pntSymbolLibUI != null)
                                    {
                                        typeFlag = 1;
                                        pntSymbolLibUI.SearchSymbol(mode, value);
                                    }
                                    break;
                                case 4:
                                    if (linSymbolLibUI != null)
                                    {
                                        typeFlag = 1;
                                        linSymbolLibUI.SearchSymbol(mode, value);
                                    }
                                    break;
                                case 5:
                                    if (regSymbolLibUI != null)
                                    {
                                        typeFlag = 1;
                                        regSymbolLibUI.SearchSymbol(mode, value);
                                    }
                                    break;
                                case 6:
                                    if (symbol3DLibUI != null)
                                    {
                                        typeFlag = 2;
                                        symbol3DLibUI.SearchSymbol(mode, value);
                                    }
                                    break;
                                case 7:
                                    if (pntSymbol3DLibUI != null)
                                    {
                                        typeFlag = 2;
                                        pntSymbol3DLibUI.SearchSymbol(mode, value);
                                    }
                                    break;
                                case 8:
                                    if (linSymbol3DLibUI != null)
                                    {
                                        typeFlag = 2;
                                        linSymbol3DLibUI.SearchSymbol(mode, value);
                                    }
                                    break;
                                case 9:
                                    if (regSymbol3DLibUI != null)
                                    {
                                        typeFlag = 2;
                                        regSymbol3DLibUI.SearchSymbol(mode, value);
                                    }
                                    break;
                            }
                        }
                    }
                    barStaticItem_Search.Visibility = BarItemVisibility.Always;
                    barStaticItem_Info.Visibility = BarItemVisibility.Never;
                    // The count is read from vtImages after the search call returns, so it covers
                    // the results delivered by then.
                    barStaticItem_Search.Caption = Resources.String_SearchResult + vtImages.Count + Resources.String_Item;
                }
            }
        }
        private void repositoryItemTextEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter with no modifiers. The editor's text is copied into the bar
            // item first, so the search reads what was typed, and the search handler is then
            // called with null arguments, which it does not use.
            if (e.Modifiers == Keys.None && e.KeyValue == 13)
            {
                TextEdit edit = sender as TextEdit;
                if (edit != null)
                {
                    barEditItem_SearchValue.EditValue = edit.Text;
                    barBtnItemSearch_ItemClick(null, null);
                }
            }
        }

        /// <summary>
        /// 搜索内容发生变化
        /// </summary>
        private void barEdit_SearchValue_EditValueChanged(object sender, EventArgs e)
        {
            // Clearing the search value leaves search mode: rows and images are released, the list
            // is hidden, and the library view for the focused node's type code is shown again.
            // Font and root nodes have no view to restore.
            if (String.IsNullOrEmpty(barEditItem_SearchValue.EditValue as string))
            {
                if (listView_SearchView.Visible)
                {
                    ClearListView();
                    barStaticItem_Search.Visibility = BarItemVisibility.Never;
                    listView_SearchView.Visible = false;
                    TreeListNode node = treeList1.FocusedNode;
                    int type = GetTypeByNode(node);
                    switch (type)
                    {
                        case 1:
                            if (colorLibUI != null)
                            {
                                colorLibUI.Visible = true;
                            }
                            break;
                        case 2:
                            if (symbolLibUI != null)
                            {
                                symbolLibUI.Visible = true;
                            }
                            break;
                        case 3:
                            if (pntSymbolLibUI != null)
                            {
                                pntSymbolLibUI.Visible = true;
                            }
                            break;
                        case 4:
                            if (linSymbolLibUI != null)
                            {
                                linSymbolLibUI.Visible = true;
                            }
                            break;
                        case 5:
                            if (regSymbolLibUI != null)
                            {
                                regSymbolLibUI.Visible = true;
                            }
                            break;
                        case 6:
                            if (symbol3DLibUI != null)
                            {
                                symbol3DLibUI.Visible = true;
                            }
                            break;
                        case 7:
                            if (pntSymbol3DLibUI != null)
                            {
                                pntSymbol3DLibUI.Visible = true;
                            }
                            break;
                        case 8:
                            if (linSymbol3DLibUI != null)
                            {
                                linSymbol3DLibUI.Visible = true;
                            }
                            break;
                        case 9:
                            if (regSymbol3DLibUI != null)
                            {
                                regSymbol3DLibUI.Visible = true;
                            }
                            break;
                    }
                }
            }
        }

        private void popupMenu1_BeforePopup(object sender, CancelEventArgs e)
        {
            // Cut, copy, delete and export need at least one selected row. Rename and edit need
            // exactly one. Export-all needs any results. For colors, edit is also disabled when
            // the focused selected row has a color number of 9 or less, matching the filter in
            // ExecuteSearchpopupItemClick.
            int count = listView_SearchView.SelectedIndices.Count;
            bool judge = count > 0;
            barButtonItem_Cut.Enabled = judge;
            barButtonItem_Copy.Enabled = judge;
            barButtonItem_Del.Enabled = judge;
            barButtonItem_Export.Enabled = judge;

            bool judge2 = count == 1;
            barButtonItem_ReName.Enabled = judge2;
            barButtonItem_Edit.Enabled = judge2;
            barButtonItem_AllExport.Enabled = vtImages.Count > 0;

            int flag = GetTypeByNode(treeList1.FocusedNode);
            if (flag == 1 && listView_SearchView.FocusedItem != null
                && listView_SearchView.FocusedItem.Selected && listView_SearchView.FocusedItem.Tag is int
                && (int)listView_SearchView.FocusedItem.Tag <= 9)
            {
                barButtonItem_Edit.Enabled = false;
            }
        }

        private void barButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Maps the clicked menu item to the command code used by the views. Rename does not go
            // to the view yet: it starts in-place label editing, and
            // listView_SearchView_AfterLabelEdit sends the rename command once the new text is
            // known. An item not in the list gives -1, which is passed on unchanged.
            int flag = GetTypeByNode(treeList1.FocusedNode);
            int optype = -1;
            BarButtonItem item = e.Item as BarButtonItem;
            if (item == barButtonItem_Cut)
            {
                optype = 0;
            }
            else if (item == barButtonItem_Copy)
            {
                optype = 1;
            }
            else if (item == barButtonItem_Del)
            {
                optype = 2;
            }
            else if (item == barButtonItem_ReName)
            {
                optype = 3;
            }
            else if (item == barButtonItem_Edit)
            {
                optype = 4;
            }
            else if (item == barButtonItem_Export)
            {
                optype = 5;
            }
            else if (item == barButtonItem_AllExport)
            {
                optype = 6;
            }
            if (optype == 3)
            {
                ListViewItem listViewItem = listView_SearchView.FocusedItem;
                if (listViewItem != null)
                {
                    listViewItem.BeginEdit();
                }
            }
            else
            {
                ExecuteSearchpopupItemClick(flag, optype);
            }
        }

        private void listView_SearchView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A left double-click on a selected row focuses it, so the view receives it as the
            // focused item, and then sends the edit command.
            if (e.Button == MouseButtons.Left)
            {
                ListViewItem item = listView_SearchView.GetItemAt(e.Location.X, e.Location.Y);
                if (item != null && item.Selected)
                {
                    item.Focused = true;
                    int flag = GetTypeByNode(treeList1.FocusedNode);
                    ExecuteSearchpopupItemClick(flag, 4);
                }
            }
        }

        private void listView_SearchView_MouseUp(object sender, MouseEventArgs e)
        {
            // Right-click opens the result menu. The clicked row is stored in each link's Data
            // when it is selected. Color and 3D results hide both export commands and open the
            // menu only when rows are selected. 2D symbol results show the export commands and
            // open the menu even with no selection, so export-all stays reachable. Font and root
            // nodes open no menu.
            if (e.Button == MouseButtons.Right)
            {
                /* 只有当点击在Item才弹出弹出菜单 */
                ListViewItem item = listView_SearchView.GetItemAt(e.Location.X, e.Location.Y);
                if (item != null && item.Selected)
                {
                    foreach (BarItemLink link in popupMenu1.ItemLinks)
                    {
                        link.Data = item;
                    }
                }
                int type = GetTypeByNode(treeList1.FocusedNode);
                if (type == 1 || (type >= 6 && type < 10))//color符号
                {
                    barButtonItem_Export.Visibility = BarItemVisibility.Never;
                    barButtonItem_AllExport.Visibility = BarItemVisibility.Never;
                    if (listView_SearchView.SelectedIndices.Count > 0)
                    {
                        popupMenu1.ShowPopup(listView_SearchView.PointToScreen(e.Location));
                    }
                }
                else if (type > 1 && type < 6)//符号类库
                {
                    barButtonItem_Export.Visibility = BarItemVisibility.Always;
                    barButtonItem_AllExport.Visibility = BarItemVisibility.Always;
                    popupMenu1.ShowPopup(listView_SearchView.PointToScreen(e.Location));
                }
            }
        }

        private void listView_SearchView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // e.Label is null when editing was cancelled, and then nothing changes. Otherwise the
            // new name goes into column 0 of the focused row before the rename command is sent, so
            // the view reads the edited name from the rows it receives.
            if (e.Item >= 0)
            {
                ListViewItem lvi = listView_SearchView.FocusedItem;
                if (lvi != null && e.Label != null)
                {
                    lvi.SubItems[0].Text = e.Label;
                    int flag = GetTypeByNode(treeList1.FocusedNode);
                    ExecuteSearchpopupItemClick(flag, 3);
                }
            }
        }

        private void listView_SearchView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPressEventArgs carries no modifier flags, so Control is read from the static
            // ModifierKeys. With Control held, the key arrives as control character 3 or 24.
            int flag = GetTypeByNode(treeList1.FocusedNode);
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) != 0)
            {
                if (e.KeyChar == 3)//Ctrl+C
                {
                    ExecuteSearchpopupItemClick(flag, 1);
                }
                else if (e.KeyChar == 24)//Ctrl+X
                {
                    ExecuteSearchpopupItemClick(flag, 0);
                }
            }
        }

        private void listView_SearchView_KeyUp(object sender, KeyEventArgs e)
        {
            int flag = GetTypeByNode(treeList1.FocusedNode);
            // Key value 46 is Delete. It is handled on key-up and only without modifiers, and
            // sends the delete command for the current selection.
            if (e.Modifiers == Keys.None && e.KeyValue == 46)
            {
                ExecuteSearchpopupItemClick(flag, 2);
            }
        }

        /// <summary>
        /// 数量过多释放资源
        /// </summary>
        private void listView_SearchView_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            // Memory cap for the virtual list: once the small image list holds more than 2000
            // images, every cached image is disposed and both lists are emptied. Each row's
            // ImageIndex is reset to -1, so RetrieveVirtualItem redraws only the rows that are
            // fetched again.
            if (imageList_Small.Images.Count > 2000)
            {
                foreach (MyItem item in vtImages)
                {
                    item.Item.ImageIndex = -1;
                    if (item.Image != null)
                    {
                        item.Image.Dispose();
                    }
                    item.Image = null;
                }
                imageList_Small.Images.Clear();
                imageList_Large.Images.Clear();
            }
        }

        private void listView_SearchView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // Supplies the virtual row at e.ItemIndex from vtImages, drawing its image on first
            // request and adding it to both image lists. Requests outside vtImages, or ones where
            // another handler already set e.Item, are left alone.
            int index = e.ItemIndex;
            if (e.Item == null && e.ItemIndex >= 0 && index < vtImages.Count)
            {
                MyItem vItem = vtImages[index];
                if (vItem.Image == null)
                {
                    // 2D symbols are drawn by DrawSymbolItem at large-icon size on the current
                    // background, using the focused system library's Guid, and the returned bytes
                    // are decoded into an Image. On success the MemoryStream is kept open, because
                    // an Image created with Image.FromStream needs its stream for the image's
                    // lifetime.
                    if (typeFlag == 1)//符号
                    {
                        Symbol sym = vItem.Item.Tag as Symbol;
                        if (sym != null)
                        {
                            byte[] image = DrawSymbolItem.DrawSymbol(sym.GeomType, sym.SymbolNo, sym.SymbolSubNo, imageList_Large.ImageSize, backClrNo, GetCurSystemLib().Guid);
                            if (image != null && image.Length > 0)
                            {
                                MemoryStream ms = new System.IO.MemoryStream(image);
                                System.Drawing.Image img = System.Drawing.Image.FromStream(ms);
                                if (img != null)
                                {
                                    vItem.Image = img;
                                }
                                else
                                {
                                    ms.Dispose();
                                }
                            }
                        }
                    }
                    else if (typeFlag == 0)//颜色
                    {
                        // Color rows are drawn as a plain swatch of their color number at
                        // large-icon size.
                        if (vItem.Item.Tag is int)
                        {
                            int no = (int)vItem.Item.Tag;
                            vItem.Image = DrawImage(no, imageList_Large.ImageSize);
                        }
                    }
                    else if (typeFlag == 2 && vItem.Item.Tag is int)
                    {
                        /* 矢量库符号绘制方式不同 */
                        int no = (int)vItem.Item.Tag;
                        Symbol3D symbol = GetSymbol3D(no);
                        if (symbol != null)
                        {
                            SymbolGeomType geomType = symbol.GeomType;
                            string geomName = SymbolLibUI.GetSymbolTypeName(geomType);
                            vItem.Item.SubItems[0].Text = symbol.GetName();
                            vItem.Item.SubItems[1].Text = geomName;
                            vItem.Item.SubItems[3].Text = symbol.GetClassName();
                            Image image = null;
                            byte[] bitmap = symbol.GetBitMap();
                            if (bitmap != null && bitmap.Length > 0)
                            {
                                image = Image.FromStream(new MemoryStream(bitmap));
                            }
                            vItem.Image = image;
                            symbol.Dispose();
                        }

                    }
                }
                // After PopuCommandFinishedEvent removes entries, later rows move to lower
                // positions while their ListViewItem still reports its old, higher Index. Such a
                // row is replaced by a new item with the same subitems, image index and Tag before
                // it is handed back.
                if (vItem.Item.Index > e.ItemIndex)
                {
                    List<ListViewItem.ListViewSubItem> subItems = new List<ListViewItem.ListViewSubItem>();
                    foreach (var v in vItem.Item.SubItems)
                    {
                        subItems.Add(v as ListViewItem.ListViewSubItem);
                    }

                    ListViewItem lvi = new System.Windows.Forms.ListViewItem(subItems.ToArray(), vItem.Item.ImageIndex);
                    lvi.Tag = vItem.Item.Tag;

                    vItem.Item = lvi;
                }

                // A new image is added to both lists at the same position, so one ImageIndex
                // serves small and large views alike. Example: with 5 images stored, the new one
                // becomes index 5 in both lists. A row whose image is already listed keeps its
                // index.
                if (vItem.Image != null)
                {
                    if (vItem.Item.ImageIndex < 0)
                    {
                        int imageIndex = imageList_Small.Images.Count;
                        imageList_Small.Images.Add(vItem.Image);
                        imageList_Large.Images.Add(vItem.Image);
                        vItem.Item.ImageIndex = imageIndex;
                    }
                }
                else
                {
                    // A row with no drawable image is shown without an icon.
                    vItem.Item.ImageIndex = -1;
                }
                e.Item = vItem.Item;
            }
        }
    }


}
