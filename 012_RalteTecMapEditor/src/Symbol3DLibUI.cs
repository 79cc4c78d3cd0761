/*
 * Shows the symbols of a Symbol3DLibrary in a virtual-mode list view and lets the user import,
 * edit, rename, delete, cut, copy, paste and reclassify them through a popup menu and keys.
 * vtImages is the row store: each MyItem pairs a ListViewItem, whose Tag holds the symbol number,
 * with its thumbnail, and the list view asks RetrieveVirtualItem for rows by position.
 * VirtualListSize has to follow vtImages.Count, so code that adds or removes rows adjusts it by
 * the same count afterwards. RefreshUI builds placeholder rows holding only the number, and names,
 * types, classes and thumbnails are read from the library the first time a row is requested.
 * Changes are written to the library, saved, and reported through five events to whatever hosts
 * the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoMap;
using DevExpress.XtraBars;
using System.IO;
using System.Text;
using RalteTec.PlugUtility;
using RalteTec.Desktop.UI.Controls;
using RalteTec.G3DAnalysis.Convert;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 首页==》地图库
    /// 三维符号库UserControl
    /// </summary>
    public partial class Symbol3DLibUI : DevExpress.XtraEditors.XtraUserControl
    {
        #region 声明事件

        /// <summary>
        /// Raised after selection changes (while visible and not inside RefreshUI) and after delete
        /// and cut, with listView1 as sender and the row count, selected count and focused item.
        /// The accessors update libStatusChanged without a lock: each pass combines the handler
        /// read last into a new delegate, and CompareExchange stores it only if the field still
        /// holds that value.
        /// </summary>
        public event LibStatusChangedHandler LibStatusChangedEvent
        {
            add
            {
                LibStatusChangedHandler handler = libStatusChanged;
                LibStatusChangedHandler value2;
                do
                {
                    value2 = handler;
                    LibStatusChangedHandler value3 =
                        (LibStatusChangedHandler)Delegate.Combine(value2, value);
                    // CompareExchange returns what the field held before the call; if that differs
                    // from value2, another thread changed the field first, and the loop repeats
                    // the combine with the value it found, so no subscription is lost.
                    handler = System.Threading.Interlocked.CompareExchange<LibStatusChangedHandler>(ref libStatusChanged,
                        value3, value2);
                } while (handler != value2);
            }
            // Removal uses the same retry loop with Delegate.Remove; removing a handler that was
            // never added leaves the delegate unchanged.
            remove
            {
                LibStatusChangedHandler handler = libStatusChanged;
                LibStatusChangedHandler value2;
                do
                {
                    value2 = handler;
                    LibStatusChangedHandler value3 =
                        (LibStatusChangedHandler)Delegate.Remove(value2, value);
                    handler = System.Threading.Interlocked.CompareExchange<LibStatusChangedHandler>(ref libStatusChanged,
                        value3, value2);
                } while (handler != value2);
            }
        }

        /// <summary>
        /// Backing delegate for LibStatusChangedEvent; the selection handlers copy it to a local
        /// before testing it, the delete and cut handlers test the field directly.
        /// </summary>
        private LibStatusChangedHandler libStatusChanged;

        /// <summary>
        /// 声明三维符号变化的事件
        /// </summary>
        public event Symbol3DItemsChangedHandler Symbol3DItemsChangedEvent
        {
            // Raised with true and the symbols concerned after import, paste, rename and edit, and
            // with false before delete and cut remove rows. The accessors use the same
            // compare-exchange retry loop as LibStatusChangedEvent.
            add
            {
                Symbol3DItemsChangedHandler handler = symbol3DItemsChanged;
                Symbol3DItemsChangedHandler value2;
                do
                {
                    value2 = handler;
                    Symbol3DItemsChangedHandler value3 =
                        (Symbol3DItemsChangedHandler)Delegate.Combine(value2, value);
                    handler = System.Threading.Interlocked.CompareExchange<
                        Symbol3DItemsChangedHandler>(ref symbol3DItemsChanged, value3, value2);
                } while (handler != value2);
            }
            remove
            {
                Symbol3DItemsChangedHandler handler = symbol3DItemsChanged;
                Symbol3DItemsChangedHandler value2;
                do
                {
                    value2 = handler;
                    Symbol3DItemsChangedHandler value3 =
                        (Symbol3DItemsChangedHandler)Delegate.Remove(value2, value);
                    handler = System.Threading.Interlocked.CompareExchange<
                        Symbol3DItemsChangedHandler>(ref symbol3DItemsChanged, value3, value2);
                } while (handler != value2);
            }
        }

        /// <summary>
        /// Backing delegate for Symbol3DItemsChangedEvent; every raise site passes the current
        /// symbolType, except import, which reports the combined Symtypes358 view as Symtypes0.
        /// </summary>
        private Symbol3DItemsChangedHandler symbol3DItemsChanged;

        /// <summary>
        /// 声明符号列表查找变化后触发的事件
        /// </summary>
        public event SearchResultChangedHandler SearchResultChangedEvent
        {
            // Raised only by SearchSymbol, with the matching rows; subscription uses the same
            // compare-exchange retry loop.
            add
            {
                SearchResultChangedHandler handler = searchResultChanged;
                SearchResultChangedHandler value2;
                do
                {
                    value2 = handler;
                    SearchResultChangedHandler value3 =
                        (SearchResultChangedHandler)Delegate.Combine(value2, value);
                    handler = System.Threading.Interlocked.CompareExchange<
                        SearchResultChangedHandler>(ref searchResultChanged, value3, value2);
                } while (handler != value2);
            }
            remove
            {
                SearchResultChangedHandler handler = searchResultChanged;
                SearchResultChangedHandler value2;
                do
                {
                    value2 = handler;
                    SearchResultChangedHandler value3 =
                        (SearchResultChangedHandler)Delegate.Remove(value2, value);
                    handler = System.Threading.Interlocked.CompareExchange<
                        SearchResultChangedHandler>(ref searchResultChanged, value3, value2);
                } while (handler != value2);
            }
        }

        /// <summary>
        /// Backing delegate for SearchResultChangedEvent; tested for null before SearchSymbol
        /// raises it.
        /// </summary>
        private SearchResultChangedHandler searchResultChanged;

        /// <summary>
        /// 用快捷菜单对列表项进行操作后触发的事件
        /// </summary>
        public event PopuCommandFinishedHandler PopuCommandFinishedEvent
        {
            // Raised after rename and edit with false and the changed row, and before delete and
            // cut remove rows with true and those rows. Each of these raise sites passes 2 as the
            // first argument.
            add
            {
                PopuCommandFinishedHandler handler = popuCommandFinished;
                PopuCommandFinishedHandler value2;
                do
                {
                    value2 = handler;
                    PopuCommandFinishedHandler value3 =
                        (PopuCommandFinishedHandler)Delegate.Combine(value2, value);
                    handler = System.Threading.Interlocked.CompareExchange<PopuCommandFinishedHandler>(ref popuCommandFinished,
                        value3, value2);
                } while (handler != value2);
            }
            remove
            {
                PopuCommandFinishedHandler handler = popuCommandFinished;
                PopuCommandFinishedHandler value2;
                do
                {
                    value2 = handler;
                    PopuCommandFinishedHandler value3 =
                        (PopuCommandFinishedHandler)Delegate.Remove(value2, value);
                    handler = System.Threading.Interlocked.CompareExchange<PopuCommandFinishedHandler>(ref popuCommandFinished,
                        value3, value2);
                } while (handler != value2);
            }
        }

        /// <summary>
        /// Backing delegate for PopuCommandFinishedEvent; each raise site tests it for null first.
        /// </summary>
        private PopuCommandFinishedHandler popuCommandFinished;

        /// <summary>
        /// 声明类别列表变化后触发的事件
        /// </summary>
        public event Symbol3DClassesChangedHandler Symbol3DClassesChangedEvent
        {
            // Raised after UpdateClassName and after the class management dialog closes with OK,
            // always with null event args, so handlers must not read the args.
            add
            {
                Symbol3DClassesChangedHandler handler = symbol3DClassesChanged;
                Symbol3DClassesChangedHandler value2;
                do
                {
                    value2 = handler;
                    Symbol3DClassesChangedHandler value3 =
                        (Symbol3DClassesChangedHandler)Delegate.Combine(value2, value);
                    handler = System.Threading.Interlocked.CompareExchange<Symbol3DClassesChangedHandler>(
                        ref symbol3DClassesChanged, value3, value2);
                } while (handler != value2);
            }
            remove
            {
                Symbol3DClassesChangedHandler handler = symbol3DClassesChanged;
                Symbol3DClassesChangedHandler value2;
                do
                {
                    value2 = handler;
                    Symbol3DClassesChangedHandler value3 =
                        (Symbol3DClassesChangedHandler)Delegate.Remove(value2, value);
                    handler = System.Threading.Interlocked.CompareExchange<Symbol3DClassesChangedHandler>(
                        ref symbol3DClassesChanged, value3, value2);
                } while (handler != value2);
            }
        }

        /// <summary>
        /// Backing delegate for Symbol3DClassesChangedEvent.
        /// </summary>
        private Symbol3DClassesChangedHandler symbol3DClassesChanged;

        #endregion 声明事件



        #region 字段==============================================

        /// <summary>
        /// The library that all symbol reads and writes go through; it is null until Symbol3DLib or
        /// RefreshUI sets it, and most handlers test it first.
        /// </summary>
        private Symbol3DLibrary symbol3DLib = null;//三维符号库
        /// <summary>
        /// Taken from symbol3DLib in RefreshUI; used for the edit dialogs, picture resources on
        /// import, the Guid comparison on paste and the resource manager dialog.
        /// </summary>
        private SystemLibrary systemLib = null;//系统库
        /// <summary>
        /// Which symbols the view lists. Symtypes358 combines the Symtypes0, Symtypes1 and
        /// Symtypes3 symbols in one list.
        /// </summary>
        private SymbolType symbolType = 0;
        /// <summary>
        /// True only while RefreshUI rebuilds the rows, so the selection-change events the rebuild
        /// triggers are not reported.
        /// </summary>
        private bool isInit = false;//是否初始化标记
        /// <summary>
        /// Position i in this list is row i of the virtual list view; each entry owns its thumbnail
        /// image.
        /// </summary>
        private List<MyItem> vtImages;//储存所有ListView里的Item的图片，扩展一下
        /// <summary>
        /// Colour number that RefreshBackColor looks up in the default system library's colour
        /// library; BackClr exposes it.
        /// </summary>
        private int backColor = 9;

        #endregion 字段

        /// <summary>
        /// 
        /// </summary>
        public Symbol3DLibUI()
        {
            // The designer creates the controls first; the image lists it made are replaced
            // straight away by InitListView.
            InitializeComponent();
            vtImages = new List<MyItem>();
            // InitListView builds new 48x48 and 32x32 image lists before any row exists, so
            // thumbnails are only ever added to these lists.
            InitListView();
            // In virtual mode the list view asks RetrieveVirtualItem for each row it shows; size 0
            // keeps it empty until RefreshUI or UpdateItems supply rows.
            listView1.VirtualMode = true;
            listView1.CacheVirtualItems += new CacheVirtualItemsEventHandler(listView1_CacheVirtualItems);
            listView1.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(listView1_RetrieveVirtualItem);
            listView1.VirtualListSize = 0;
            // BeforePopup sets which menu items are enabled and rebuilds the move-to-class submenu
            // each time the menu opens.
            popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(popupMenu1_BeforePopup);
        }

        #region 属性

        /// <summary>
        /// 
        /// </summary>
        public Symbol3DLibrary Symbol3DLib
        {
            set
            {
                // Only stores the library; rows and systemLib are not reloaded until RefreshUI
                // runs.
                symbol3DLib = value;
            }
            get
            {
                return symbol3DLib;
            }
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        public int Count
        {
            get
            {
                // Counts every row in vtImages, including rows whose name and thumbnail have not
                // been loaded yet.
                return vtImages.Count;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public int BackClr
        {
            get { return backColor; }
        }

        #endregion 属性

        #region 公共方法

        public View GetViewState()
        {
            return listView1.View;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="viewFlag"></param>
        public void UpdateListView(View viewFlag)
        {
            // Switches the list view's display mode; both image lists are already filled from the
            // same thumbnails, so nothing is reloaded.
            listView1.View = viewFlag;
            listView1.Refresh();
        }

        /// <summary>
        /// Applies a new background colour number and discards every cached thumbnail:
        /// InitListView(false) replaces both image lists but keeps the rows, whose image indices
        /// would otherwise point into empty lists.
        /// </summary>
        public void UpdateBackColor(int clrNo)
        {
            listView1.BeginUpdate();
            backColor = clrNo;
            RefreshBackColor();
            InitListView(false);
            // index is the current row count; a stored item that reports an Index at or past it is
            // swapped for a new ListViewItem with the same subitems, image index and Tag before
            // its image index is reset.
            int index = listView1.VirtualListSize;
            foreach (MyItem mi in vtImages)
            {
                if (mi.Item.Tag is int)
                {
                    // With Image null and ImageIndex -1, RetrieveVirtualItem reads the symbol
                    // again and adds a fresh thumbnail to the new lists when the row is next
                    // shown.
                    mi.Image = null;
                    if (mi.Item.Index >= index)
                    {
                        List<ListViewItem.ListViewSubItem> _lstSubItem = new List<ListViewItem.ListViewSubItem>();
                        foreach (ListViewItem.ListViewSubItem subItem in mi.Item.SubItems)
                        {
                            _lstSubItem.Add(subItem);
                        }
                        ListViewItem newItem = new ListViewItem(_lstSubItem.ToArray(), mi.Item.ImageIndex);
                        newItem.Tag = mi.Item.Tag;
                        mi.Item = newItem;
                    }
                    mi.Item.ImageIndex = -1;
                }
            }
            listView1.EndUpdate();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="searchWay"></param>
        /// <param name="lookKey"></param>
        public void SearchSymbol(string searchWay, string lookKey)
        {
            // Nothing is searched, and no event is raised, when the list has no rows.
            if (vtImages.Count > 0)
            {
                List<ListViewItem> findItems = new List<ListViewItem>();
                // cn picks the column to match: 0 is the name, 2 the number and 3 the class; any
                // searchWay other than the three known strings falls back to the number column.
                int cn = 2;
                if (searchWay == RalteTec.MapEditor.Plugin.Properties.Resources.String_SearchByName)
                {
                    cn = 0;
                }
                else if (searchWay == RalteTec.MapEditor.Plugin.Properties.Resources.String_SearchByNo)
                {
                    cn = 2;
                }
                else if (searchWay == RalteTec.MapEditor.Plugin.Properties.Resources.String_SearchByClass)
                {
                    cn = 3;
                }
                for (int i = 0; i < vtImages.Count; i++)
                {
                    string info = "";
                    ListViewItem lvi = vtImages[i].Item;
                    info = lvi.SubItems[cn].Text;
                    // Name and class columns are still empty on rows never shown; the value is
                    // fetched from the library and written into the row, so later searches and the
                    // display reuse it. The number column is always filled, so this branch only
                    // runs for name or class.
                    if (string.IsNullOrEmpty(info))
                    {
                        int index = (int)lvi.Tag;
                        Symbol3D sym = GetSymbol3DByNo(index);
                        if (sym != null)
                        {
                            if (cn == 0)
                            {
                                info = sym.GetName();
                            }
                            else if (cn == 3)
                            {
                                info = sym.GetClassName();
                            }
                            lvi.SubItems[cn].Text = info;
                            sym.Dispose();
                        }
                    }
                    // Matching is a case-insensitive substring test: lookKey "oak" matches a name
                    // "Red Oak 2". An empty lookKey matches every row.
                    if (info.ToLower().Contains(lookKey.ToLower()))
                    {
                        findItems.Add(lvi);
                    }
                }
                // The result list is sent even when it holds no matches.
                if (searchResultChanged != null)
                {
                    SearchResultChangedEventArgs args = new SearchResultChangedEventArgs(2, findItems);
                    searchResultChanged(this, args);
                }
            }
        }

        /// <summary>
        /// 用指定的三维符号库、符号类型和背景色刷新列表
        /// </summary>
        /// <param name="sym3DLib"></param>
        /// <param name="type"></param>
        /// <param name="backClr"></param>
        public void RefreshUI(Symbol3DLibrary sym3DLib, SymbolType type, int backClr)
        {
            symbol3DLib = sym3DLib;//获取传入的参数
            symbolType = type;//获取传入的参数
            backColor = backClr;
            // The colour is applied even when sym3DLib is null; in that case the existing rows
            // stay as they are.
            RefreshBackColor();

            if (symbol3DLib != null)
            {
                systemLib = symbol3DLib.GetSystemLibrary();
                listView1.BeginUpdate();
                // isInit is set before the selection is cleared so the selection-change handlers
                // do not report the teardown.
                isInit = true;
                listView1.SelectedIndices.Clear();
                // InitListView(true) sets the size to 0, disposes the thumbnails and empties
                // vtImages; AppendItemLst then adds one placeholder row per symbol number, and the
                // size is set to the new count only after that.
                InitListView(true);

                AppendItemLst(type, vtImages);//获取三维符号列表
                listView1.VirtualListSize = vtImages.Count;
                isInit = false;
                listView1.EndUpdate();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="items"></param>
        public void UpdateItems(Boolean flag, List<Symbol3D> items)
        {
            // true adds or refreshes the given symbols, false removes them; each symbol is matched
            // to a row by number through FindSymbol, one linear scan per symbol.
            if (flag)
            {
                listView1.BeginUpdate();
                int count = 0;
                int index = listView1.VirtualListSize;
                foreach (Symbol3D sym in items)
                {
                    MyItem mi = FindSymbol(sym);
                    if (mi != null)
                    {
                        // Same replacement as in UpdateBackColor: an item reporting an Index at or
                        // past the row count becomes a new ListViewItem with the same subitems,
                        // image index and Tag.
                        if (mi.Item.Index >= index)
                        {
                            List<ListViewItem.ListViewSubItem> _lstSubItem = new List<ListViewItem.ListViewSubItem>();
                            foreach (ListViewItem.ListViewSubItem subItem in mi.Item.SubItems)
                            {
                                _lstSubItem.Add(subItem);
                            }
                            ListViewItem newItem = new ListViewItem(_lstSubItem.ToArray(), mi.Item.ImageIndex);
                            newItem.Tag = mi.Item.Tag;
                            mi.Item = newItem;
                        }
                        // A row already present is rewritten in place and loses its thumbnail, so
                        // it is rebuilt on the next request.
                        UpdateListViewItem(sym, mi);
                    }
                    else
                    {
                        // New symbols go to the end of vtImages with their bitmap decoded now, and
                        // count makes the size grow by exactly that many. Example: symbols 4 and
                        // 12 where only 4 is listed give one refreshed row, one appended row and a
                        // size increase of 1.
                        AppendListViewItem(sym);
                        count++;
                    }
                }
                listView1.VirtualListSize += count;
                listView1.EndUpdate();
            }
            else
            {
                listView1.BeginUpdate();
                int cur = 0;
                foreach (Symbol3D item in items)
                {
                    MyItem find = FindSymbol(item);
                    if (find != null)
                    {
                        vtImages.Remove(find);
                        cur++;
                    }
                }
                // Only rows actually found are counted, so unknown numbers leave the size alone;
                // the selection is cleared because indices after a removed row now point at other
                // rows.
                listView1.VirtualListSize -= cur;
                listView1.SelectedIndices.Clear();
                listView1.EndUpdate();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="operType"></param>
        /// <param name="selItems"></param>
        /// <param name="focusedItem"></param>
        public void SearchpopupItemClick(int operType, List<ListViewItem> selItems, ListViewItem focusedItem)
        {
            // Maps rows picked in a separate search result list back to rows here by their Tag
            // number, makes them the selection, and then runs the operation chosen by operType on
            // it. A null or empty selection does nothing.
            if (selItems == null || selItems.Count <= 0)
            {
                return;
            }
            listView1.BeginUpdate();
            listView1.SelectedIndices.Clear();
            foreach (ListViewItem item in selItems)
            {
                MyItem mi = FindSymbol(item);
                // A search row with no match here gives a null MyItem, whose IndexOf is -1, so it
                // is skipped.
                int index = vtImages.IndexOf(mi);
                if (index >= 0)
                {
                    listView1.SelectedIndices.Add(index);
                }
            }
            //处理选中符号
            MyItem focusMI = FindSymbol(focusedItem);
            // focusMI is null whenever focusedItem is null, so the Focused test only runs on a
            // real item.
            if (focusMI != null && focusedItem.Focused)
            {
                focusMI.Item.Focused = true;
            }
            listView1.EndUpdate();

            // The handlers are called with null sender and args; cut, copy, delete and edit do not
            // read their args, so this works for them.
            switch (operType)
            {
                case 0:
                    {
                        //剪切
                        barButtonItem_Cut_ItemClick(null, null);
                    }
                    break;
                case 1:
                    {
                        //复制
                        barButtonItem_Copy_ItemClick(null, null);
                    }
                    break;
                case 2:
                    {
                        //删除
                        barButtonItem_Del_ItemClick(null, null);
                    }
                    break;
                // Rename takes the text already edited in the search list, writes it into this row
                // and the symbol, saves the library and reports the change through both events; no
                // label editing is started here.
                case 3:
                    {
                        //重命名
                        if (focusMI != null)
                        {
                            focusMI.Item.Text = focusedItem.Text;
                            focusMI.Item.SubItems[0].Text = focusedItem.SubItems[0].Text;
                            Symbol3D newSym3D = GetSymbol3DByNo((int)focusMI.Item.Tag);
                            if (newSym3D != null)
                            {
                                newSym3D.SetName(focusMI.Item.Text);
                                symbol3DLib.UpdateSymbol(newSym3D);
                                symbol3DLib.Save();
                                List<Symbol3D> lst = new List<Symbol3D>();
                                lst.Add(newSym3D);
                                if (symbol3DItemsChanged != null)
                                {
                                    Symbol3DItemsChangedEventArgs e1 = new Symbol3DItemsChangedEventArgs(true, symbolType, lst);
                                    symbol3DItemsChanged(this, e1);//添加事件
                                }
                                List<ListViewItem> lstTmp = new List<ListViewItem>();
                                lstTmp.Add(focusMI.Item);
                                if (popuCommandFinished != null)
                                {
                                    PopuCommandFinishedEventArgs f1 = new PopuCommandFinishedEventArgs(2, false, lstTmp);
                                    popuCommandFinished(this, f1);
                                }
                            }
                        }
                    }
                    break;
                case 4:
                    {
                        //编辑
                        barButtonItem_Edit_ItemClick(null, null);
                    }
                    break;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public void UpdateSymbolClasses()
        {
            if (symbol3DLib != null)
            {
                // The class column is refreshed from the library; for the Symtypes358 view the
                // per-type number lists are gathered as in AppendItemLst before the same per-row
                // refresh.
                if (symbolType != SymbolType.Symtypes358)
                {
                    // Each row is looked up by the symbol number in its Tag. Rows whose type
                    // column is still empty are skipped.
                    for (int i = 0; i < vtImages.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(vtImages[i].Item.SubItems[1].Text))
                        {
                            Symbol3D sym3D = null;
                            symbol3DLib.GetSymbol((int)vtImages[i].Item.Tag, 0f, out sym3D);
                            if (sym3D != null)
                            {
                                vtImages[i].Item.SubItems[3].Text = sym3D.GetClassName();
                                sym3D.Dispose();
                            }
                        }
                    }
                }
                else
                {
                    List<int> selSymPnts = new List<int>();
                    List<int> selSymLines = new List<int>();
                    List<int> selSymFills = new List<int>();
                    symbol3DLib.SelectSymbols(SymbolType.Symtypes0, ref selSymPnts);
                    symbol3DLib.SelectSymbols(SymbolType.Symtypes1, ref selSymLines);
                    symbol3DLib.SelectSymbols(SymbolType.Symtypes3, ref selSymFills);
                    selSymPnts.AddRange(selSymLines);
                    selSymPnts.AddRange(selSymFills);
                    // Rows are refreshed the same way in the combined view: only loaded rows,
                    // looked up by the number in their Tag.
                    for (int i = 0; i < vtImages.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(vtImages[i].Item.SubItems[1].Text))
                        {
                            Symbol3D sym3D = null;
                            symbol3DLib.GetSymbol((int)vtImages[i].Item.Tag, 0f, out sym3D);
                            if (sym3D != null)
                            {
                                vtImages[i].Item.SubItems[3].Text = sym3D.GetClassName();
                                sym3D.Dispose();
                            }
                        }
                    }
                }
                // Refresh redraws the list so visible rows show the new class text.
                listView1.Refresh();
            }
        }

        #endregion 公共方法



        #region  内部方法==============================================

        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        private Symbol3D GetSymbol3DByNo(int index)
        {
            // Returns null when there is no library or GetSymbol yields nothing. Callers such as
            // SearchSymbol and UpdateClassName dispose the returned symbol after use.
            Symbol3D sym = null;
            if (symbol3DLib != null)
            {
                symbol3DLib.GetSymbol(index, 0.0f, out sym);
            }
            return sym;
        }

        /// <summary>
        /// 初始化列表页面
        /// </summary>
        /// <param name="bClearItem"></param>
        private void InitListView(Boolean bClearItem = true)
        {
            // With bClearItem false the rows survive, but both image lists are new and empty, so
            // the caller has to reset every row's ImageIndex, as UpdateBackColor does.
            if (bClearItem)
                listView1.VirtualListSize = 0;
            // The lists are detached from the view before they are cleared and disposed, so the
            // view is never left holding a disposed list.
            listView1.SmallImageList = null;
            listView1.LargeImageList = null;
            imageList_Small.Images.Clear();
            imageList_Large.Images.Clear();
            imageList_Small.Dispose();
            imageList_Large.Dispose();
            // RetrieveVirtualItem adds each thumbnail to both lists at the same position, so one
            // ImageIndex works in the large and small icon modes.
            imageList_Large = new ImageList();
            imageList_Large.ColorDepth = ColorDepth.Depth8Bit;
            imageList_Large.ImageSize = new Size(48, 48);
            imageList_Large.TransparentColor = System.Drawing.Color.Transparent;
            imageList_Small = new ImageList();
            imageList_Small.ColorDepth = ColorDepth.Depth8Bit;
            imageList_Small.ImageSize = new Size(32, 32);
            imageList_Small.TransparentColor = System.Drawing.Color.Transparent;
            listView1.SmallImageList = imageList_Small;
            listView1.LargeImageList = imageList_Large;
            if (bClearItem)
            {
                // The thumbnails belong to vtImages, so they are disposed before the rows are
                // dropped.
                foreach (MyItem item in vtImages)
                {
                    if (item.Image != null)
                        item.Image.Dispose();
                }
                vtImages.Clear();
            }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        private void RefreshBackColor()
        {
            // The colour is looked up by number in the default system library, not in systemLib;
            // if the library, its colour library or the colour is missing, the background stays as
            // it was.
            SystemLibrary pSystemLibrary = SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary();
            if (pSystemLibrary != null)
            {
                ColorLibrary pColorLibrary = pSystemLibrary.GetColorLibrary();
                if (pColorLibrary != null)
                {
                    RalteTec.GeoMap.Color clr = pColorLibrary.GetColorByNo(backColor);
                    if (clr != null)
                    {
                        byte pR = 0;
                        byte pG = 0;
                        byte pB = 0;
                        clr.GetRGB(out pR, out pG, out pB);
                        // FromArgb with three components gives an opaque colour from the library's
                        // RGB values.
                        System.Drawing.Color pColor = System.Drawing.Color.FromArgb(pR, pG, pB);
                        listView1.BackColor = pColor;
                    }
                }
            }
        }

        /// <summary>
        /// 查找符号
        /// </summary>
        private MyItem FindSymbol(Symbol3D symbol3D)
        {
            // Linear scan for the first row whose Tag equals the symbol's number; a null symbol or
            // no match gives null.
            MyItem mi = null;
            if (symbol3D != null)
            {
                int no = symbol3D.GetNo();
                foreach (MyItem item in vtImages)
                {
                    int tmp = (int)item.Item.Tag;
                    if (no == tmp)
                    {
                        mi = item;
                        break;
                    }
                }
            }
            return mi;
        }

        /// <summary>
        /// 查找LIstviewItem 对应的数据
        /// </summary>
        private MyItem FindSymbol(ListViewItem lvi)
        {
            MyItem mi = null;
            if (lvi != null)
            {
                // Matching by Tag rather than by reference lets an item from another list, such as
                // the search results, find its row here.
                int no = (int)lvi.Tag;
                foreach (MyItem item in vtImages)
                {
                    int tmp = (int)item.Item.Tag;
                    if (no == tmp)
                    {
                        mi = item;
                        break;
                    }
                }
            }
            return mi;
        }

        /// <summary>
        /// 获取中文名
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private string GetSymbolTypeCh(SymbolType type)
        {
            // Returns an empty string for any other type, including Symtypes358, so the edit
            // dialog title then has no type prefix.
            string retval = "";
            switch (type)
            {
                case SymbolType.Symtypes0:
                    retval = RalteTec.MapEditor.Plugin.Properties.Resources.String_3DPointSymbol;
                    break;
                case SymbolType.Symtypes1:
                    retval = RalteTec.MapEditor.Plugin.Properties.Resources.String_3DLineSymbol;
                    break;
                case SymbolType.Symtypes3:
                    retval = RalteTec.MapEditor.Plugin.Properties.Resources.String_3DRegionSymbol;
                    break;
                case SymbolType.Symtypes4:
                    retval = RalteTec.MapEditor.Plugin.Properties.Resources.String_3DEntitySymbol;
                    break;
            }
            return retval;
        }

        private void UpdateListViewItem(Symbol3D symbol3D, MyItem myItem)
        {
            // A null myItem, as FindSymbol returns when no row matches, does nothing.
            if (myItem != null)
            {
                ListViewItem lvi = myItem.Item;
                SymbolGeomType type = symbol3D.GeomType;
                int no = symbol3D.GetNo();
                string typeName = SymbolLibUI.GetSymbolTypeName(type);
                string noStr = no.ToString();
                // All four columns and the Tag are rewritten from the symbol: name, type name,
                // number and class, in that order.
                lvi.Text = symbol3D.GetName();
                lvi.SubItems[0].Text = symbol3D.GetName();
                lvi.SubItems[1].Text = typeName;
                lvi.SubItems[2].Text = noStr;
                lvi.SubItems[3].Text = symbol3D.GetClassName();
                lvi.Tag = no;
                // With Image null and ImageIndex -1 the thumbnail is rebuilt from the library the
                // next time the row is requested.
                myItem.Image = null;
                myItem.Item = lvi;
                lvi.ImageIndex = -1;
            }
        }

        /// <summary>
        /// Builds placeholder rows that hold only the number column and Tag; RetrieveVirtualItem
        /// fills the rest, and UpdateSymbolClasses treats an empty type column as not yet loaded.
        /// Example: numbers {3, 7} give rows ("", "", "3", "") and ("", "", "7", "") with Tags 3
        /// and 7.
        /// </summary>
        private void AppendItemLst(SymbolType type, List<MyItem> imgItems)
        {
            if (type != SymbolType.Symtypes358)
            {
                List<int> selectSymbols = new List<int>();
                symbol3DLib.SelectSymbols(type, ref selectSymbols);
                for (int i = 0; i < selectSymbols.Count; ++ i)
                {
                    ListViewItem lvi = new ListViewItem(new string[] { "", "", selectSymbols[i].ToString(), "" }, -1);
                    lvi.Tag = selectSymbols[i];
                    imgItems.Add(new MyItem(lvi, null));
                }
            }
            else
            {
                // The combined view lists point, then line, then surface symbols, in that order.
                List<int> selectSymbols = new List<int>();
                List<int> selectSymbolsLine = new List<int>();
                List<int> selectSymbolsFill = new List<int>();
                symbol3DLib.SelectSymbols(SymbolType.Symtypes0, ref selectSymbols);
                symbol3DLib.SelectSymbols(SymbolType.Symtypes1, ref selectSymbolsLine);
                symbol3DLib.SelectSymbols(SymbolType.Symtypes3, ref selectSymbolsFill);
                selectSymbols.AddRange(selectSymbolsLine);
                selectSymbols.AddRange(selectSymbolsFill);
                for (int i = 0; i < selectSymbols.Count; i++)
                {
                    ListViewItem lvi = new ListViewItem(new string[] { "", "", selectSymbols[i].ToString(), "" }, -1);
                    lvi.Tag = selectSymbols[i];
                    imgItems.Add(new MyItem(lvi, null));
                }
            }
        }

        /// <summary>
        /// 添加一个符号到ListView
        /// </summary>
        private ListViewItem AppendListViewItem(Symbol3D sym3D, List<MyItem> imgItems)
        {
            ListViewItem lvi = null;
            if (sym3D != null)
            {
                SymbolGeomType type = sym3D.GeomType;
                int no = sym3D.GetNo();
                string typeName = SymbolLibUI.GetSymbolTypeName(type);
                string noStr = no.ToString();
                lvi = new ListViewItem(new string[] { sym3D.GetName(), typeName, noStr, sym3D.GetClassName() },
                    -1);
                lvi.Tag = no;
                Image image = null;
                imgItems.Add(new MyItem(lvi, image));
            }
            return lvi;
        }

        /// <summary>
        /// Adds a fully labelled row for the symbol to the end of vtImages and returns it, or null
        /// for a null symbol. VirtualListSize is not changed here; UpdateItems, import and paste
        /// add their own count afterwards.
        /// </summary>
        private ListViewItem AppendListViewItem(Symbol3D sym3D)
        {
            ListViewItem lvi = null;
            if (sym3D != null)
            {
                SymbolGeomType type = sym3D.GeomType;
                int no = sym3D.GetNo();
                string typeName = SymbolLibUI.GetSymbolTypeName(type);
                string noStr = no.ToString();
                lvi = new ListViewItem(new string[] { sym3D.GetName(), typeName, noStr, sym3D.GetClassName() },
                    -1);
                lvi.Tag = no;
                Image image = null;
                byte[] byPicr = sym3D.GetBitMap();
                // A missing or empty bitmap leaves Image null, so RetrieveVirtualItem reads the
                // library again when the row is shown.
                if (byPicr != null && byPicr.Length > 0)
                {
                    image = Image.FromStream(new MemoryStream(byPicr));
                }
                vtImages.Add(new MyItem(lvi, image));
            }
            return lvi;
        }

        /// <summary>
        /// 添加资源到目标系统库
        /// </summary>
        /// <param name="sourceLib"></param>
        /// <param name="resID"></param>
        /// <param name="desLib"></param>
        /// <returns></returns>
        private int AddRes3DToDesRes3DLib(Resource3DLibrary sourceLib, int resID, Resource3DLibrary desLib)
        {
            // Copies a texture resource from one resource library to another and returns its
            // number in the target; the result is 0 when either library is null, resID is not
            // positive, or the file or resource could not be added.
            int resRetID = 0;
            if (sourceLib != null && desLib != null && resID > 0)
            {
                Resource3D res3D = new Resource3D();
                sourceLib.GetResource(Resource3DType.Texture, resID, ref res3D);
                //获取原来的路径
                string sPath = sourceLib.GetPath();
                string className = res3D.GetClassName();
                string _fileName = res3D.GetFileName(true);
                // The source file path is the source library path up to its last backslash joined
                // with the resource's class name and file name; the target path is built the same
                // way from the target library's path.
                string sourceFile = sPath.Substring(0, sPath.LastIndexOf("\\")) + className + "\\" + _fileName;

                //创建文件和文件夹
                string desPath = desLib.GetPath();
                string desHead = desPath.Substring(0, desPath.LastIndexOf("\\")) + className;
                string desFile = desHead + "\\" + _fileName;

                // Copy failures, such as a target file that already exists, are ignored; the
                // existence check below decides whether to go on, so an existing target file is
                // reused.
                try
                {
                    Directory.CreateDirectory(desHead);
                    if (Directory.Exists(desHead))
                    {
                        File.Copy(sourceFile, desFile);
                    }
                }
                catch
                {
                }


                if (File.Exists(desFile))
                {
                    int action = 0;
                    // The resource data is passed with the copied file to FormResource; a positive
                    // result means a resource was formed, which is then added, numbered and saved.
                    byte[] data = res3D.GetData(action);
                    Resource3D res = new Resource3D();
                    if (desLib.FormResource(desFile, data, action, ref res) > 0)
                    {
                        desLib.AddResource(res);
                        resRetID = res.GetNo();
                        desLib.Save();

                    }
                }
            }
            return resRetID;
        }

        /// <summary>
        /// Rebuilds the move-to-class submenu each time the popup opens: current links and their
        /// items are removed, one button per non-empty class name is added with item_ItemClick as
        /// handler, and the new-class and unclassified buttons go back at the end, each starting a
        /// group.
        /// </summary>
        private void InitClassesMenu()
        {
            if (symbol3DLib != null)
            {
                List<BarItem> barItemLst = new List<BarItem>();
                // Items and links are copied into lists first so the collections are not changed
                // while being enumerated.
                foreach (BarItemLink item in barSubItem_Move.ItemLinks)
                {
                    barItemLst.Add(item.Item);
                }
                foreach (BarItem item in barItemLst)
                {
                    barManager1.Items.Remove(item);
                }
                List<BarItemLink> barItemLinkLst = new List<BarItemLink>();
                foreach (BarItemLink item in barSubItem_Move.ItemLinks)
                {
                    barItemLinkLst.Add(item);
                }
                foreach (BarItemLink item in barItemLinkLst)
                {
                    barSubItem_Move.RemoveLink(item);
                }
                Symbol3DClasses classes = symbol3DLib.GetSymbol3DClasses();
                // Without a class collection the submenu stays empty, without the new-class and
                // unclassified entries either.
                if (classes != null)
                {
                    int count = classes.Count;
                    for (int i = 0; i < count; i++)
                    {
                        string className = classes.GetClassName(i);
                        if (!string.IsNullOrEmpty(className))
                        {
                            BarButtonItem item = new BarButtonItem();
                            item.Caption = className;
                            item.ItemClick += new ItemClickEventHandler(item_ItemClick);
                            barManager1.Items.Add(item);
                            barSubItem_Move.AddItem(item);
                        }
                    }
                    BarItemLink linkNew = barSubItem_Move.AddItem(barButtonItem_NewClass);
                    linkNew.BeginGroup = true;
                    BarItemLink linkUn = barSubItem_Move.AddItem(barButtonItem_UnClassified);
                    linkUn.BeginGroup = true;
                }
            }
        }

        private void UpdateClassName(string name)
        {
            // A null name becomes empty, which is how barButtonItem_UnClassified clears the class.
            if (name == null)
            {
                name = "";
            }
            if (symbol3DLib != null)
            {
                foreach (int selIndex in listView1.SelectedIndices)
                {
                    Symbol3D sym3D = GetSymbol3DByNo((int)vtImages[selIndex].Item.Tag);
                    if (sym3D != null)
                    {
                        sym3D.SetClassName(name);
                        // The class column changes only when UpdateSymbol returns a positive
                        // value; the library is saved once after the loop and
                        // Symbol3DClassesChanged is raised with null args.
                        if (symbol3DLib.UpdateSymbol(sym3D) > 0)
                        {
                            vtImages[selIndex].Item.SubItems[3].Text = name;
                        }
                        sym3D.Dispose();
                    }
                }
                symbol3DLib.Save();
                listView1.Refresh();
                if (symbol3DClassesChanged != null)
                {
                    symbol3DClassesChanged(this, null);
                }
            }
        }

     

        #endregion 内部方法

        #region  事件----------------------------------------------------

        /// <summary>
        /// 虚拟列表，当当前图片数量到达一定数量级的时候重新装在图像
        /// </summary>
        private void listView1_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            // Frees memory once the large list holds more than 2000 thumbnails: every row loses
            // its image and index and both lists are cleared, so rows reload through
            // RetrieveVirtualItem. Example: at 2000 images nothing happens; after the 2001st, the
            // next cache request drops them all.
            if (imageList_Large.Images.Count <= 2000)
            {
                return;
            }
            foreach (MyItem item in vtImages)
            {
                item.Item.ImageIndex = -1;
                if (item.Image != null)
                    item.Image.Dispose();
                item.Image = null;
            }
            imageList_Large.Images.Clear();
            imageList_Small.Images.Clear();
        }

        /// <summary>
        /// 虚拟列表，创建图片
        /// </summary>
        private void listView1_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            int index = e.ItemIndex;
            // Rows are served from vtImages by position, and a request outside 0..Count-1 leaves
            // e.Item unset.
            if (e.Item == null && e.ItemIndex >= 0 && index < vtImages.Count)
            {
                MyItem mi = vtImages[index];
                // A row with no thumbnail has its name, type, class and bitmap read from the
                // library; a symbol without a bitmap keeps Image null, so it is read again on
                // every request.
                if (mi.Image == null && mi.Item.Tag is int)
                {
                    int tag = (int)mi.Item.Tag;
                    Symbol3D sym3D = GetSymbol3DByNo(tag);
                    if (sym3D != null)
                    {
                        SymbolGeomType type = sym3D.GeomType;
                        string typeName = SymbolLibUI.GetSymbolTypeName(type);
                        mi.Item.SubItems[0].Text = sym3D.GetName();
                        mi.Item.SubItems[1].Text = typeName;
                        mi.Item.SubItems[3].Text = sym3D.GetClassName();
                        Image image = null;
                        byte[] byPicr = sym3D.GetBitMap();
                        if (byPicr != null && byPicr.Length > 0)
                        {
                            image = System.Drawing.Image.FromStream(new MemoryStream(byPicr));
                        }
                        mi.Image = image;
                        sym3D.Dispose();
                    }
                }
                // A stored item that reports an Index greater than the requested position is
                // replaced by a new ListViewItem with the same subitems, image index and Tag
                // before it is handed to the list.
                if (mi.Item.Index > e.ItemIndex)
                {
                    List<ListViewItem.ListViewSubItem> _lstSubItem = new List<ListViewItem.ListViewSubItem>();
                    //复制原有原素
                    foreach (ListViewItem.ListViewSubItem subItem in mi.Item.SubItems)
                    {
                        _lstSubItem.Add(subItem);
                    }
                    ListViewItem newItem = new ListViewItem(_lstSubItem.ToArray(), mi.Item.ImageIndex);
                    newItem.Tag = mi.Item.Tag;
                    mi.Item = newItem;
                }
                if (mi.Image != null)
                {
                    // The thumbnail is added to both lists at the same position, and only while
                    // the row has no index, so repeated requests do not add copies.
                    if (mi.Item.ImageIndex < 0)
                    {
                        int pos = imageList_Small.Images.Count;
                        imageList_Small.Images.Add(mi.Image);
                        imageList_Large.Images.Add(mi.Image);
                        mi.Item.ImageIndex = pos;
                    }
                }
                else if (mi.Item.ImageIndex != -1)
                {
                    // Set only when it changes: Mono repaints the row on every ImageIndex set, and
                    // the repaint retrieves the row again.
                    mi.Item.ImageIndex = -1;
                }

                e.Item = mi.Item;
            }
        }

        /// <summary>
        /// 修改项的文字后调用
        /// </summary>
        private void listView1_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // A null Label means the edit was cancelled, and then the symbol is left unchanged;
            // the fetched symbol is disposed on every path once read.
            if (e.Item >= 0)
            {
                ListViewItem lvi = vtImages[e.Item].Item;
                if (lvi != null)
                {
                    Symbol3D sym3D = GetSymbol3DByNo((int)lvi.Tag);
                    if (sym3D != null && e.Label != null)
                    {
                        string modify = e.Label;
                        if (!string.IsNullOrEmpty(modify))
                        {
                            // The limit counts bytes in the system default encoding, not
                            // characters: in a code page with two-byte CJK characters, 25 of them
                            // (50 bytes) pass and 26 (52 bytes) are refused.
                            byte[] byLabel = System.Text.Encoding.Default.GetBytes(modify);
                            if (byLabel.Length <= 51)
                            {
                                sym3D.SetName(modify);
                                symbol3DLib.UpdateSymbol(sym3D);
                                symbol3DLib.Save();
                                List<Symbol3D> lst = new List<Symbol3D>();
                                lst.Add(sym3D);
                                if (symbol3DItemsChanged != null)
                                {
                                    Symbol3DItemsChangedEventArgs e1 = new Symbol3DItemsChangedEventArgs(true, symbolType, lst);
                                    symbol3DItemsChanged(this, e1);
                                }
                            }
                            else
                            {
                                XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_NameLengthCannotGreaterThan51bytes);
                                // CancelEdit makes the list view keep the old label.
                                e.CancelEdit = true;
                            }
                        }
                        else
                        {
                            XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_SymbolNotEmptyName);
                            e.CancelEdit = true;
                        }
                        sym3D.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        private void listView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With Control held, keys arrive as control characters: Ctrl+C as 3, Ctrl+V as 22,
            // Ctrl+X as 24 and Ctrl+A as 1, matching the shortcut texts on the menu.
            if ((Control.ModifierKeys & Keys.Control) != 0)
            {
                if (e.KeyChar == 3)
                {
                    barButtonItem_Copy_ItemClick(null, null);
                }
                else if (e.KeyChar == 22)
                {
                    barButtonItem_Paste_ItemClick(null, null);
                }
                else if (e.KeyChar == 24)
                {
                    barButtonItem_Cut_ItemClick(null, null);
                }
                else if (e.KeyChar == 1)//ctrl a
                {
                    // Select-all clears the selection and then adds every index from 0 to Count-1.
                    listView1.SelectedIndices.Clear();
                    int count = vtImages.Count;
                    for (int i = 0; i < count; i++)
                    {
                        listView1.SelectedIndices.Add(i);
                    }
                    listView1.EndUpdate();
                }
            }
        }

        private void listView1_KeyUp(object sender, KeyEventArgs e)
        {
            // 46 is the Delete key's value; the delete handler asks for confirmation itself.
            if (e.Modifiers == 0 && e.KeyValue == 46)//del键
            {
                barButtonItem_Del_ItemClick(null, null);
            }
        }

        /// <summary>
        /// 用户界面选中项发生更改时的处理
        /// </summary>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The handler is copied to a local before the null test, so it cannot become null
            // between test and call.
            if (!isInit && base.Visible)
            {
                LibStatusChangedHandler statusChanged = libStatusChanged;//触发三维符号库选择变化的事件
                if (statusChanged != null)
                {
                    LibStatusChangedEventArgs e1 = new LibStatusChangedEventArgs(
                        RalteTec.MapEditor.Plugin.Properties.Resources.String_3DSymbolLibrary,
                        vtImages.Count,
                        listView1.SelectedIndices.Count, listView1.FocusedItem);
                    statusChanged(listView1, e1);
                }
            }
        }

        /// <summary>
        /// VirtualMode模式下使用
        /// </summary>
        private void listView1_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            // In virtual mode range selections raise this event rather than one per item, so the
            // same status report is sent from here.
            if (!isInit && base.Visible)
            {
                LibStatusChangedHandler statusChanged = libStatusChanged;
                if (statusChanged != null)
                {
                    LibStatusChangedEventArgs e1 = new LibStatusChangedEventArgs(
                        RalteTec.MapEditor.Plugin.Properties.Resources.String_3DSymbolLibrary,
                        vtImages.Count,
                        listView1.SelectedIndices.Count, listView1.FocusedItem);
                    statusChanged(listView1, e1);
                }
            }
        }

        /// <summary>
        /// 双击编辑
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens the edit dialog, owned by the main window through its handle, for a left
            // double-click on a selected row. On OK the row is rewritten from the dialog's
            // NewSymbol3D and Symbol3DItemsChanged reports it; the fetched symbol is disposed
            // either way.
            if (e.Button == MouseButtons.Left)
            {
                ListViewItem listViewItem = listView1.GetItemAt(e.Location.X, e.Location.Y);
                if (listViewItem != null && listViewItem.Selected)
                {
                    Symbol3D sym3D = GetSymbol3DByNo((int)listViewItem.Tag);
                    if (sym3D != null)
                    {
                        using (Symbol3DEditForm fm3D = new Symbol3DEditForm(systemLib, sym3D))
                        {
                            fm3D.Text = GetSymbolTypeCh(sym3D.GetType()) + RalteTec.MapEditor.Plugin.Properties.Resources.String_Edit + "-" + sym3D.GetName();
                            if (fm3D.ShowDialog(new Win32Window(XHelp.GetMainWindowHandle())) == DialogResult.OK)
                            {
                                UpdateListViewItem(fm3D.NewSymbol3D, FindSymbol(listViewItem));
                                listView1.Focus();
                                List<Symbol3D> lst = new List<Symbol3D>();
                                lst.Add(sym3D);
                                if (symbol3DItemsChanged != null)
                                {
                                    Symbol3DItemsChangedEventArgs e1 = new Symbol3DItemsChangedEventArgs(true, symbolType, lst);
                                    symbol3DItemsChanged(this, e1);
                                }
                            }
                            else
                            {
                                listView1.Focus();
                            }
                        }
                        sym3D.Dispose();
                    }
                }
            }
        }

        private void listView1_MouseUp(object sender, MouseEventArgs e)
        {
            // On a right click over a selected row, that row is stored as Data on every popup link
            // and focused; the rename handler reads that Data and the edit handler uses
            // FocusedItem. The menu opens at the cursor even over empty space.
            if (e.Button == MouseButtons.Right)
            {
                ListViewItem listViewItem = listView1.GetItemAt(e.Location.X, e.Location.Y);
                if (listViewItem != null && listViewItem.Selected)
                {
                    foreach (BarItemLink item in popupMenu1.ItemLinks)
                    {
                        item.Data = listViewItem;
                    }
                    listViewItem.Focused = true;
                }
                popupMenu1.ShowPopup(listView1.PointToScreen(e.Location));
            }
        }

        private void popupMenu1_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Delete, cut, copy and move need at least one selected row, edit and rename exactly
            // one, paste needs clipboard content of this view's type. Example: with 3 rows
            // selected, edit and rename are disabled and the rest enabled.
            int count = listView1.SelectedIndices.Count;
            barButtonItem_Del.Enabled = (count > 0);
            barButtonItem_Edit.Enabled = (count == 1);
            barButtonItem_ReName.Enabled = (count == 1);
            barButtonItem_Cut.Enabled = (count > 0);
            barButtonItem_Copy.Enabled = (count > 0);
            barSubItem_Move.Enabled = (count > 0);
            barButtonItem_Paste.Enabled = SystemLibClipBoard.HasType(symbolType);
            InitClassesMenu();
        }

        /// <summary>
        /// 导入图片
        /// </summary>
        private void barButtonItem_Import_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Turns each chosen file into a symbol: models go through GeoDataConv3D, which adds
            // the symbol to the library and returns its number; pictures become a texture resource
            // wrapped in a new point, line or surface symbol. New rows are appended, saved once,
            // selected and reported, and each failed file gets its own message.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = true;
            // The combined and Symtypes0 views accept models and pictures, Symtypes1 and Symtypes3
            // pictures only; any other view sets no filter.
            if (symbolType == SymbolType.Symtypes358 || symbolType == SymbolType.Symtypes0)
            {
                fileDialog.Filter = RalteTec.MapEditor.Plugin.Properties.Resources.String_ModelFile + "(*.3ds;*.obj)|*.3ds;*.obj|"
                    + RalteTec.MapEditor.Plugin.Properties.Resources.String_PictureFile + "(*.png;*.bmp;*.jpg;*.tif;*.gif;*.dds;*.tga)|*.png;*.bmp;*.jpg;*.tif;*.gif;*.dds;*.tga";
            }
            else if (symbolType == SymbolType.Symtypes1 || symbolType == SymbolType.Symtypes3)
            {
                fileDialog.Filter = RalteTec.MapEditor.Plugin.Properties.Resources.String_PictureFile + "(*.png;*.bmp;*.jpg;*.tif;*.gif;*.dds;*.tga)|*.png;*.bmp;*.jpg;*.tif;*.gif;*.dds;*.tga";
            }
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                List<int> nSel = new List<int>();
                List<Symbol3D> lst = new List<Symbol3D>();
                int cur = 0;
                listView1.BeginUpdate();
                for (int k = 0; k < fileDialog.FileNames.Length; k++)
                {
                    int resID = -1;
                    byte[] byteData = null;
                    int addSymbol = -1;
                    string fileName = fileDialog.FileNames[k];
                    string lowerFile = fileName.ToLower();
                    int w = 0;
                    int h = 0;
                    if (lowerFile.EndsWith(".3ds") || lowerFile.EndsWith(".obj"))
                    {
                        GeoDataConv3D geoDataConv3D = new GeoDataConv3D();
                        geoDataConv3D.SetSymDataSrc(fileName, symbol3DLib);
                        geoDataConv3D.SetOption(false, true);
                        addSymbol = geoDataConv3D.Convert();
                        geoDataConv3D.Close();
                    }
                    else
                    {
                        Image img = null;
                        try
                        {
                            // DDS and TGA files are not opened with Image.FromFile, so they get no
                            // thumbnail and keep w and h at 0.
                            if (!lowerFile.EndsWith(".dds") && !lowerFile.EndsWith(".tga"))
                            {
                                img = Image.FromFile(fileName);
                                if (img != null)
                                {
                                    int w1 = img.Width;
                                    int h1 = img.Height;
                                    // The thumbnail's longer side becomes 100 pixels with the
                                    // aspect kept: 400x200 gives div 4, w 100, h 50; 50x25 gives
                                    // div 0.5 and is enlarged to 100x50. The same w and h later
                                    // give unit sizes of 1.0 and 0.5.
                                    double div = Math.Max(w1, h1) / 100.0;
                                    w = (int)Math.Round(w1 / div);
                                    h = (int)Math.Round(h1 / div);
                                    Image image = img.GetThumbnailImage(w, h, null, new IntPtr());
                                    MemoryStream myStream = new MemoryStream();
                                    // The thumbnail is saved in the source file's format, and its
                                    // bytes become the symbol's bitmap.
                                    image.Save(myStream, img.RawFormat);
                                    byteData = myStream.ToArray();
                                    image.Dispose();
                                    myStream.Dispose();
                                    img.Dispose();
                                }
                            }
                        }
                        catch
                        { }
                        // Only a picture that loaded, or a DDS or TGA file, is turned into a
                        // resource in the system library's resource library; a positive result
                        // gives resID.
                        if (img != null || lowerFile.EndsWith(".dds") || lowerFile.EndsWith(".tga"))
                        {
                            Resource3DLibrary resLib = systemLib.GetResource3DLibrary();
                            if (resLib != null)
                            {
                                Resource3D resPic = new Resource3D();
                                int fromFile = resLib.FormResource(fileName, null, 0, ref resPic);
                                if (fromFile > 0)
                                {
                                    resLib.AddResource(resPic);
                                    resID = resPic.GetNo();
                                    resLib.Save();
                                }
                            }
                        }
                    }
                    Symbol3D sym3D = null;
                    if (resID > 0)
                    {
                        // Class and name come from the path: for D:\Models\Trees\oak.png the
                        // parent folder Trees becomes the class and oak the name; a path with two
                        // parts or fewer uses the default class.
                        string[] nameSplit = fileName.Split(new char[] { '\\' });
                        string classNameStr = RalteTec.MapEditor.Plugin.Properties.Resources.String_Default;
                        if (nameSplit.Length > 2)
                        {
                            classNameStr = nameSplit[nameSplit.Length - 2];
                        }
                        int indexClind = fileName.LastIndexOf('\\');
                        int index1 = fileName.LastIndexOf('.');
                        string symName = fileName.Substring(indexClind + 1, index1 - indexClind - 1);
                        switch (symbolType)
                        {
                            case SymbolType.Symtypes358:
                            case SymbolType.Symtypes0:
                                {
                                    PointSymbol3D sPntSym3D = new PointSymbol3D();
                                    sPntSym3D.SetName(symName);
                                    sPntSym3D.SetClassName(classNameStr);
                                    sPntSym3D.SetAngle(0.0f, 0.0f, 0.0f);
                                    sPntSym3D.SetScale(1.0f, 1.0f, 1.0f);
                                    sPntSym3D.SetOrgXYZ(0.0, 0.0, 0.0);
                                    sPntSym3D.SetFillColor(5);
                                    sPntSym3D.SetTransparentClr(0);
                                    sPntSym3D.SetUnitSize((float)(w / 100.0), (float)(h / 100.0));
                                    sPntSym3D.SetTexPic(resID);
                                    sym3D = sPntSym3D;
                                }
                                break;
                            case SymbolType.Symtypes1:
                                {
                                    LineSymbol3D lineSym3D = new LineSymbol3D();
                                    lineSym3D.SetName(symName);
                                    lineSym3D.SetClassName(classNameStr);
                                    lineSym3D.SetTexType((sbyte)1);
                                    lineSym3D.SetFillColor(5);
                                    lineSym3D.SetTexPic(resID);
                                    lineSym3D.SetMode((sbyte)2);
                                    lineSym3D.SetTrimType((sbyte)1);
                                    lineSym3D.SetQuality(10);
                                    lineSym3D.SetWidth(20);
                                    lineSym3D.SetTransparentClr(0);
                                    lineSym3D.SetUnitSize((float)(w / 100.0), (float)(h / 100.0));
                                    sym3D = lineSym3D;
                                }
                                break;
                            case SymbolType.Symtypes3:
                                {
                                    SurfaceSymbol3D surSym = new SurfaceSymbol3D();
                                    surSym.SetName(symName);
                                    surSym.SetClassName(classNameStr);
                                    SurSymbolItem item = new SurSymbolItem();
                                    item.SetFillColor(5, true);
                                    item.SetTransparentClr(0, true);
                                    item.SetTexType((sbyte)1, true);
                                    item.SetTrimType((sbyte)1, true);
                                    item.SetTexPic(resID, true);
                                    item.SetZoom(1.0f, 1.0f, true);
                                    item.SetUnitSize((float)(w / 100.0), (float)(h / 100.0), true);
                                    surSym.AddItem(item);
                                    sym3D = surSym;
                                }
                                break;
                        }
                        if (sym3D != null)
                        {
                            sym3D.SetBitMap(byteData);

                            // A symbol the library refuses is disposed and set to null, so the
                            // file is reported as failed.
                            if (symbol3DLib.AddSymbol(sym3D) > 0)
                            {
                                ListViewItem lvi = AppendListViewItem(sym3D);
                                cur++;
                                // vtImages.Count - 1 is the index of the row just appended, kept
                                // so it can be selected once the size has grown.
                                nSel.Add(vtImages.Count - 1);
                                lvi.EnsureVisible();
                            }
                            else
                            {
                                sym3D.Dispose();
                                sym3D = null;
                            }
                        }
                    }
                    else if (addSymbol > 0)
                    {
                        // A model symbol is already in the library, so it is only read back to
                        // build its row.
                        symbol3DLib.GetSymbol(addSymbol, 0f, out sym3D);
                        if (sym3D != null)
                        {
                            ListViewItem lvi = AppendListViewItem(sym3D);
                            cur++;
                            nSel.Add(vtImages.Count - 1);
                            lvi.EnsureVisible();
                        }
                    }
                    if (sym3D != null)
                    {
                        lst.Add(sym3D);
                    }
                    else
                    {
                        XMessageBox.Information(fileName + RalteTec.MapEditor.Plugin.Properties.Resources.String_ImportFailed);
                    }
                }
                // The size grows before the new rows are selected, so their indices are within the
                // list.
                if (cur > 0)
                {
                    symbol3DLib.Save();
                    listView1.VirtualListSize += cur;
                    foreach (int i in nSel)
                    {
                        listView1.SelectedIndices.Add(i);
                    }
                }
                listView1.EndUpdate();
                if (lst != null && lst.Count > 0 && symbol3DItemsChanged != null)
                {
                    // The combined view reports the imported symbols as Symtypes0.
                    SymbolType typeTmp = (symbolType == SymbolType.Symtypes358) ? SymbolType.Symtypes0 : symbolType;
                    Symbol3DItemsChangedEventArgs e1 = new Symbol3DItemsChangedEventArgs(true, typeTmp, lst);
                    symbol3DItemsChanged(this, e1);
                }
            }
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        public void barButtonItem_Del_ItemClick(object sender, ItemClickEventArgs e)
        {
            int count = listView1.SelectedIndices.Count;
            // Nothing happens without a selection, or unless the user answers Yes to the prompt
            // showing the count.
            if (count > 0 && XMessageBox.QuestionEx(RalteTec.MapEditor.Plugin.Properties.Resources.String_IsSureDeleteItems1 + count.ToString() +
                RalteTec.MapEditor.Plugin.Properties.Resources.String_IsSureDeleteItems2, RalteTec.MapEditor.Plugin.Properties.Resources.String_Prompt) == DialogResult.Yes)
            {
                List<Symbol3D> lst = new List<Symbol3D>();
                List<ListViewItem> lstLvi = new List<ListViewItem>();
                List<MyItem> lstMyitem = new List<MyItem>();
                // Symbols and rows are gathered while the selected indices still match vtImages
                // positions; rows whose symbol cannot be read stay in the list.
                foreach (int selIndex in listView1.SelectedIndices)
                {
                    MyItem mi = vtImages[selIndex];
                    ListViewItem lvi = mi.Item;
                    Symbol3D sym3D = GetSymbol3DByNo((int)lvi.Tag);
                    if (sym3D != null)
                    {
                        lst.Add(sym3D);
                        lstLvi.Add(lvi);
                        lstMyitem.Add(mi);
                    }
                }
                // Both events are raised before anything is removed, so listeners still see the
                // rows and symbols.
                if (symbol3DItemsChanged != null)
                {
                    Symbol3DItemsChangedEventArgs e1 = new Symbol3DItemsChangedEventArgs(false, symbolType, lst);
                    symbol3DItemsChanged(this, e1);//添加事件
                }
                if (popuCommandFinished != null)
                {
                    PopuCommandFinishedEventArgs f1 = new PopuCommandFinishedEventArgs(2, true, lstLvi);
                    popuCommandFinished(this, f1);
                }
                listView1.BeginUpdate();
                for (int i = 0; i < lstMyitem.Count; i++)
                {
                    MyItem mi = lstMyitem[i];
                    Symbol3D sym3D = lst[i];
                    if (mi != null && sym3D != null)
                    {
                        // Each symbol is removed from the library by type and number and its row
                        // removed from vtImages by reference, so shifting positions during the
                        // loop do not matter.
                        symbol3DLib.RemoveSymbol(sym3D.GetType(), sym3D.GetNo());
                        mi.Image = null;
                        vtImages.Remove(mi);
                    }
                }
                // The size shrinks by the number of rows removed, and the status event then
                // reports the new count.
                listView1.VirtualListSize -= lstMyitem.Count;
                listView1.SelectedIndices.Clear();
                listView1.EndUpdate();
                if (libStatusChanged != null)
                {
                    LibStatusChangedEventArgs e1 = new LibStatusChangedEventArgs(
                        RalteTec.MapEditor.Plugin.Properties.Resources.String_3DSymbolLibrary, vtImages.Count,
                        listView1.SelectedIndices.Count, listView1.FocusedItem);
                    libStatusChanged(listView1, e1);
                }
            }
        }

        /// <summary>
        /// 编辑菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void barButtonItem_Edit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Edits the focused row; unlike a double-click it does not require the row to be
            // selected, and on OK it also raises PopuCommandFinished with that row.
            ListViewItem listViewItem = listView1.FocusedItem;
            if (listViewItem != null)
            {
                Symbol3D sym3D = GetSymbol3DByNo((int)listViewItem.Tag);
                if (sym3D != null)
                {
                    using (Symbol3DEditForm fm3D = new Symbol3DEditForm(systemLib, sym3D))
                    {
                        fm3D.Text = GetSymbolTypeCh(sym3D.GetType()) + RalteTec.MapEditor.Plugin.Properties.Resources.String_Edit + "-" + sym3D.GetName();
                        if (fm3D.ShowDialog(new Win32Window(XHelp.GetMainWindowHandle())) == DialogResult.OK)
                        {
                            UpdateListViewItem(fm3D.NewSymbol3D, FindSymbol(listViewItem));
                            listView1.Focus();
                            List<Symbol3D> lst = new List<Symbol3D>();
                            lst.Add(sym3D);
                            if (symbol3DItemsChanged != null)
                            {
                                Symbol3DItemsChangedEventArgs e1 = new Symbol3DItemsChangedEventArgs(true, symbolType, lst);
                                symbol3DItemsChanged(this, e1);
                            }
                            List<ListViewItem> lstTmp = new List<ListViewItem>();
                            lstTmp.Add(listViewItem);
                            if (popuCommandFinished != null)
                            {
                                PopuCommandFinishedEventArgs f1 = new PopuCommandFinishedEventArgs(2, false, lstTmp);
                                popuCommandFinished(this, f1);
                            }
                        }
                        else
                        {
                            listView1.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 剪切
        /// </summary>
        public void barButtonItem_Cut_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (symbol3DLib != null)
            {
                // dicSelNo maps each selected symbol number to its row, so the numbers CutData
                // returns can be turned back into rows to remove.
                Dictionary<int, MyItem> dicSelNo = new Dictionary<int, MyItem>();
                List<Symbol3D> lst = new List<Symbol3D>();
                List<ListViewItem> lstTmp = new List<ListViewItem>();
                foreach (int selIndex in listView1.SelectedIndices)
                {
                    ListViewItem lvi = vtImages[selIndex].Item;
                    Symbol3D sym3D = GetSymbol3DByNo((int)lvi.Tag);
                    if (sym3D != null)
                    {
                        lst.Add(sym3D);
                        dicSelNo.Add(sym3D.GetNo(), vtImages[selIndex]);
                        lstTmp.Add(lvi);
                    }
                }
                if (lst.Count > 0 && lstTmp.Count > 0)
                {
                    // The events go out before the clipboard call and before any row is removed.
                    if (symbol3DItemsChanged != null)
                    {
                        Symbol3DItemsChangedEventArgs e1 = new Symbol3DItemsChangedEventArgs(false, symbolType, lst);
                        symbol3DItemsChanged(this, e1);//添加事件
                    }
                    if (popuCommandFinished != null)
                    {
                        PopuCommandFinishedEventArgs f1 = new PopuCommandFinishedEventArgs(2, true, lstTmp);
                        popuCommandFinished(this, f1);
                    }
                    // Only rows whose numbers CutData returns are removed; if it returns null no
                    // row is removed, but the library is still saved.
                    List<int> lstRetval = SystemLibClipBoard.CutData(symbol3DLib.GetSystemLibrary(), lst);
                    if (lstRetval != null)
                    {
                        int temp = 0;
                        listView1.BeginUpdate();
                        foreach (int i in lstRetval)
                        {
                            MyItem mi = null;//为mi做保险，始终置空
                            dicSelNo.TryGetValue(i, out mi);
                            if (mi != null)
                            {
                                vtImages.Remove(mi);
                                temp++;
                            }
                        }
                        listView1.VirtualListSize -= temp;
                        listView1.SelectedIndices.Clear();
                        listView1.EndUpdate();
                    }
                    symbol3DLib.Save();
                    if (libStatusChanged != null)
                    {
                        LibStatusChangedEventArgs e1 = new LibStatusChangedEventArgs(
                            RalteTec.MapEditor.Plugin.Properties.Resources.String_3DSymbolLibrary,
                            vtImages.Count,
                            listView1.SelectedIndices.Count, listView1.FocusedItem);
                        libStatusChanged(listView1, e1);
                    }
                }
            }
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        public void barButtonItem_Copy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Puts the selected symbols and their system library on the clipboard; rows and
            // library are left as they are.
            List<Symbol3D> lst = new List<Symbol3D>();
            foreach (int selIndex in listView1.SelectedIndices)
            {
                ListViewItem lvi = vtImages[selIndex].Item;
                Symbol3D sym3D = GetSymbol3DByNo((int)lvi.Tag);
                if (sym3D != null)
                {
                    lst.Add(sym3D);
                }
            }
            SystemLibClipBoard.CopyData(symbol3DLib.GetSystemLibrary(), lst);
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        private void barButtonItem_Paste_ItemClick(object sender, ItemClickEventArgs e)
        {
            Resource3DLibrary sour3DLib = null;
            Resource3DLibrary pres3DLib = null;
            // When the clipboard came from a different system library, compared by Guid, both
            // resource libraries are fetched so textures and model resources are copied across;
            // otherwise they stay null and resource numbers are kept.
            if (SystemLibClipBoard.SystemLib != null && SystemLibClipBoard.SystemLib.Guid != systemLib.Guid)
            {
                sour3DLib = SystemLibClipBoard.SystemLib.GetResource3DLibrary();
                pres3DLib = systemLib.GetResource3DLibrary();
            }
            List<Symbol3D> lstSym3D = SystemLibClipBoard.Symbol3DList;
            if (lstSym3D != null && lstSym3D.Count > 0 && symbol3DLib != null)
            {
                listView1.BeginUpdate();
                List<int> lstSel = new List<int>();
                List<Symbol3D> lstTmp = new List<Symbol3D>();
                int cur = 0;
                foreach (Symbol3D sym3D in lstSym3D)
                {
                    Symbol3D newSym3D = null;
                    // Clipboard symbols are cloned by concrete type; any other type gives null and
                    // is skipped.
                    if (sym3D is PointSymbol3D)
                    {
                        newSym3D = (sym3D as PointSymbol3D).Clone();
                    }
                    else if (sym3D is LineSymbol3D)
                    {
                        newSym3D = (sym3D as LineSymbol3D).Clone();
                    }
                    else if (sym3D is SurfaceSymbol3D)
                    {
                        newSym3D = (sym3D as SurfaceSymbol3D).Clone();
                    }
                    if (newSym3D != null)
                    {
                        // Only symbols of this view's type are pasted, except in the combined
                        // view, which takes all three.
                        if (symbolType == SymbolType.Symtypes358 || newSym3D.GetType() == symbolType)
                        {
                            List<int> retVal = new List<int>();
                            // The first free number of the symbol's type is used; with none free
                            // the symbol is skipped.
                            symbol3DLib.GetCanUseSymbolNos(newSym3D.GetType(), ref retVal);
                            if (retVal.Count > 0 && symbol3DLib.AddSymbol(retVal[0], newSym3D) > 0)
                            {
                                symbol3DLib.Save();
                                // The stored symbol is read back under its new number, replacing
                                // newSym3D, before resources are remapped.
                                symbol3DLib.GetSymbol(retVal[0], 0f, out newSym3D);
                                if (sour3DLib != null)
                                {
                                    IGeometry3D baseModel = null;
                                    List<int> lstRes = new List<int>();
                                    List<int> lstRes1 = new List<int>();
                                    // Base model resources are copied into the target library;
                                    // numbers that fail to copy are left out of the list given to
                                    // SetBaseModel.
                                    sym3D.GetBaseModel(out baseModel, ref lstRes);
                                    for (int i = 0; i < lstRes.Count; ++i)
                                    {
                                        int value = AddRes3DToDesRes3DLib(sour3DLib, lstRes[i], pres3DLib);
                                        if (value > 0)
                                        {
                                            lstRes1.Add(value);
                                        }
                                    }
                                    newSym3D.SetBaseModel(baseModel, lstRes1);
                                    int iTmp = 0;
                                    // A texture number is replaced only when its copy succeeds;
                                    // otherwise the old number stays.
                                    if (newSym3D is PointSymbol3D)
                                    {
                                        iTmp = (newSym3D as PointSymbol3D).GetTexPic();
                                        if (iTmp > 0)
                                        {
                                            int value = AddRes3DToDesRes3DLib(sour3DLib, iTmp, pres3DLib);
                                            if (value > 0)
                                            {
                                                (newSym3D as PointSymbol3D).SetTexPic(value);
                                            }
                                        }
                                    }
                                    else if (newSym3D is LineSymbol3D)
                                    {
                                        iTmp = (newSym3D as LineSymbol3D).GetTexPic();
                                        if (iTmp > 0)
                                        {
                                            int value = AddRes3DToDesRes3DLib(sour3DLib, iTmp, pres3DLib);
                                            if (value > 0)
                                            {
                                                (newSym3D as LineSymbol3D).SetTexPic(value);
                                            }
                                        }
                                    }
                                    else if (newSym3D is SurfaceSymbol3D)
                                    {
                                        SurfaceSymbol3D srcSym = (newSym3D as SurfaceSymbol3D);
                                        int count = srcSym.GetItemCount();
                                        // Each surface item has two texture slots, read with true
                                        // and false; both are remapped and the item written back.
                                        for (int i = 0; i < count; i++)
                                        {
                                            SurSymbolItem item = new SurSymbolItem();
                                            srcSym.GetItem(i, ref item);
                                            iTmp = item.GetTexPic(true);
                                            if (iTmp > 0)
                                            {
                                                int value = AddRes3DToDesRes3DLib(sour3DLib, iTmp, pres3DLib);
                                                if (value > 0)
                                                {
                                                    item.SetTexPic(value, true);
                                                }
                                            }
                                            iTmp = item.GetTexPic(false);
                                            if (iTmp > 0)
                                            {
                                                int value = AddRes3DToDesRes3DLib(sour3DLib, iTmp, pres3DLib);
                                                if (value > 0)
                                                {
                                                    item.SetTexPic(value, false);
                                                }
                                            }
                                            srcSym.UpdateItem(i, item);
                                        }
                                    }
                                    // The remapped symbol is written back and saved, so the
                                    // library holds the new resource numbers.
                                    symbol3DLib.UpdateSymbol(newSym3D);
                                    symbol3DLib.Save();
                                }
                                ListViewItem lvi = AppendListViewItem(newSym3D);
                                cur++;
                                lstSel.Add(vtImages.Count - 1);
                                lvi.EnsureVisible();
                                lstTmp.Add(newSym3D);
                            }
                        }
                    }
                }
                // All pasted rows are added to the size in one step and then selected.
                listView1.VirtualListSize += cur;
                foreach (int i in lstSel)
                {
                    listView1.SelectedIndices.Add(i);
                }
                listView1.EndUpdate();
                if (symbol3DItemsChanged != null)
                {
                    Symbol3DItemsChangedEventArgs e1 = new Symbol3DItemsChangedEventArgs(true, symbolType, lstTmp);
                    symbol3DItemsChanged(this, e1);
                }
            }
        }

        /// <summary>
        /// 重命名菜单
        /// </summary>
        private void barButtonItem_ReName_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Needs real event args, since it reads the row stored on the link by the right-click
            // handler; the rename itself is applied in listView1_AfterLabelEdit.
            ListViewItem lvi = e.Link.Data as ListViewItem;
            if (lvi != null)
            {
                Symbol3D sym3D = GetSymbol3DByNo((int)lvi.Tag);
                if (sym3D != null)
                {
                    lvi.BeginEdit();
                }
            }
        }

        private void item_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Every class button in the move submenu shares this handler; its caption is the class
            // name given to the selection.
            UpdateClassName(e.Item.Caption);
        }

        /// <summary>
        /// 新建分类
        /// </summary>
        private void barButtonItem_NewClass_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (symbol3DLib != null)
            {
                // On OK the new name is appended to the class collection and assigned to the
                // selected symbols; UpdateClassName saves the library.
                var classes = symbol3DLib.GetSymbol3DClasses();
                if(classes!=null)
                {
                    using (SetClassNameForm form = new SetClassNameForm(classes))
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            classes.Append(form.Catagory);
                            UpdateClassName(form.Catagory);
                        }
                    }
                }
            }
        }

        private void barButtonItem_UnClassified_ItemClick(object sender, ItemClickEventArgs e)
        {
            // An empty class name marks the selected symbols as unclassified.
            UpdateClassName("");
        }

        /// <summary>
        /// 分类管理
        /// </summary>
        private void barButtonItem_ClassManage_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (symbol3DLib != null)
            {
                // On OK the library is saved, every loaded row's class column is reread, and
                // Symbol3DClassesChanged is raised.
                var classes = symbol3DLib.GetSymbol3DClasses();
                if (classes != null)
                {
                    using (ClassManageForm form = new ClassManageForm(classes))
                    {
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            symbol3DLib.Save();
                            UpdateSymbolClasses();
                            if (symbol3DClassesChanged != null)
                            {
                                symbol3DClassesChanged(this, null);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 资源管理
        /// </summary>
        private void barButtonItem_ResourceManage_ItemClick(object sender, ItemClickEventArgs e)
        {
            // systemLib is assigned only in RefreshUI, so RefreshUI must have run with a library
            // before this dialog can be opened.
            using (Resource3DLibForm fm1 = new Resource3DLibForm(systemLib.Guid))
            {
                fm1.ShowDialog();
            }
        }
        #endregion 事件
    }
}
