/*
 * Holds a process-wide clipboard for resource-library items and defines event-argument types for
 * library views. SystemLibClipBoard stores one kind of list at a time: symbols, 3D symbols or
 * colors. The kind is tagged by mode 0, 1 or 2 and stored together with the SystemLibrary it came
 * from. Each SetData overload sets the other two lists to null. CopyData stores clones of the
 * items. CutData copies first, then takes the originals out of the library and returns the
 * identifiers for which that succeeded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GeoObjects;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Every member is static, so a single clipboard is shared by all callers in the process; Clear
    /// returns it to mode -1.
    /// </summary>
    internal static class SystemLibClipBoard
    {
        private static List<Symbol3D> symbol3Ds;
        private static List<Symbol> symbols;
        private static List<Color> colors;
        private static SystemLibrary sysLib = null;//符号库是一个整体，不区分单个符号，线型，颜色，渐变色所属的系统库

        /// <summary>
        /// Storing symbols sets mode 0 and drops any stored 3D symbols or colors, so only the last
        /// kind stored is kept.
        /// </summary>
        internal static void SetData(SystemLibrary sysLib, List<Symbol> data)
        {
            symbols = data;
            SystemLibClipBoard.sysLib = sysLib;
            mode = 0;
            symbol3Ds = null;
            colors = null;
        }

        /// <summary>
        /// Same pattern for 3D symbols under mode 1.
        /// </summary>
        internal static void SetData(SystemLibrary sysLib, List<RalteTec.GeoMap.Symbol3D> data)
        {
            symbol3Ds = data;
            SystemLibClipBoard.sysLib = sysLib;
            mode = 1;
            symbols = null;
            colors = null;
        }
        /// <summary>
        /// Same pattern for colors under mode 2.
        /// </summary>
        internal static void SetData(SystemLibrary sysLib, List<Color> data)
        {
            colors = data;
            SystemLibClipBoard.sysLib = sysLib;
            mode = 2;
            symbols = null;
            symbol3Ds = null;
        }

        public static bool Empty
        {
            // Only the list for the current mode is inspected. A stored list with no entries, such
            // as after CopyData with null data, still reports true.
            get
            {
                bool bRet = true;
                // When mode is -1, none of these branches runs and Empty reports true.
                if (mode == 0)
                {
                    bRet = symbols == null || symbols.Count <= 0;
                }
                else if (mode == 1)
                {
                    bRet = symbol3Ds == null || symbol3Ds.Count <= 0;
                }
                else if (mode == 2)
                {
                    bRet = colors == null || colors.Count <= 0;
                }
                return bRet;
            }
        }
        /// <summary>
        /// HasType
        /// </summary>
        /// <param name="geomtype">RalteTec.GeoMap.SymbolGeomType</param>
        /// <returns>bool</returns>
        public static bool HasType(SymbolGeomType geomtype)
        {
            // Returns false whenever no plain symbols are stored, which includes the case where
            // the clipboard holds 3D symbols or colors, because SetData sets the symbol list to
            // null for those.
            bool bRet = false;
            if (symbols != null && symbols.Count > 0)
            {
                // emAllGeomType acts as a wildcard that matches any non-empty symbol list. For
                // example, with one line symbol stored, emAllGeomType gives true, while another
                // geometry type gives false unless a symbol of that type is present.
                if (geomtype == SymbolGeomType.emAllGeomType)
                {
                    bRet = true;
                }
                else
                {
                    foreach (RalteTec.GeoMap.Symbol symbol in symbols)
                    {
                        if (symbol.GeomType == geomtype)
                        {
                            bRet = true;
                            break;
                        }
                    }
                }
            }
            return bRet;
        }
        /// <summary>
        /// HasType
        /// </summary>
        /// <param name="symType">RalteTec.GeoMap.SymbolType</param>
        /// <returns>bool</returns>
        public static bool HasType(SymbolType symType)
        {
            bool bRet = false;
            if (symbol3Ds != null && symbol3Ds.Count > 0)
            {
                // emSTNull is the wildcard here and matches any stored 3D symbol. Otherwise the
                // result is true at the first symbol whose GetType() equals symType.
                if (symType == SymbolType.emSTNull)
                {
                    bRet = true;
                }
                else
                {
                    foreach (RalteTec.GeoMap.Symbol3D symbol in symbol3Ds)
                    {
                        if (symbol.GetType() == symType)
                        {
                            bRet = true;
                            break;
                        }
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Restores the initial state: every list and the library become null and mode becomes -1,
        /// so Empty returns true.
        /// </summary>
        public static void Clear()
        {
            symbols = null;
            symbol3Ds = null;
            colors = null;
            sysLib = null;
            mode = -1;
        }
        /// <summary>
        /// 存储的剪切板中的符号列表
        /// </summary>
        public static List<Symbol> SymbolList
        {
            get { return SystemLibClipBoard.symbols; }
        }
        /// <summary>
        /// 存储的剪切板中的3DSymbol列表
        /// </summary>
        public static List<RalteTec.GeoMap.Symbol3D> Symbol3DList
        {
            get { return SystemLibClipBoard.symbol3Ds; }
        }
        /// <summary>
        /// 存储的剪切板中的颜色列表
        /// </summary>
        public static List<Color> ColorList
        {
            get { return SystemLibClipBoard.colors; }
        }
        /// <summary>
        /// 存储的模式
        /// 0表示符号，1表示三维符号，2表示颜色
        /// </summary>
        public static int Mode
        {
            // Returns -1 when nothing has been stored yet or after Clear.
            get { return SystemLibClipBoard.mode; }
        }
        /// <summary>
        /// 剪切板中的当前资源符号所在的资源库
        /// </summary>
        public static SystemLibrary SystemLib
        {
            get { return SystemLibClipBoard.sysLib; }
        }

        /// <summary>
        /// Starts at -1, meaning nothing has been stored yet; none of the three lists is then
        /// reported by Empty.
        /// </summary>
        private static int mode = -1;

        public static void CopyData(SystemLibrary sysLib, List<Symbol> data)
        {
            // A new list is built even when data is null, so the clipboard then holds an empty
            // list under mode 0.
            List<RalteTec.GeoMap.Symbol> list = new List<RalteTec.GeoMap.Symbol>();
            if (data != null)
            {
                foreach (RalteTec.GeoMap.Symbol s in data)
                {
                    // Only VectorSymbol and RasterSymbol entries are cloned; any other Symbol
                    // subtype is not carried into the clipboard.
                    if (s is VectorSymbol)
                    {
                        RalteTec.GeoMap.Symbol symbol = (s as VectorSymbol).Clone() as RalteTec.GeoMap.Symbol;
                        list.Add(symbol);
                    }
                    else if (s is RasterSymbol)
                    {
                        RalteTec.GeoMap.Symbol symbol = (s as RasterSymbol).Clone() as RalteTec.GeoMap.Symbol;
                        list.Add(symbol);
                    }
                }
            }
            SetData(sysLib, list);
        }

        public static void CopyData(SystemLibrary sysLib, List<RalteTec.GeoMap.Symbol3D> data)
        {
            List<RalteTec.GeoMap.Symbol3D> list = new List<RalteTec.GeoMap.Symbol3D>();
            if (data != null)
            {
                foreach (RalteTec.GeoMap.Symbol3D s in data)
                {
                    // Only point, line and surface 3D symbols are cloned; any other Symbol3D
                    // subtype is not carried into the clipboard.
                    if (s is RalteTec.GeoMap.PointSymbol3D)
                    {
                        RalteTec.GeoMap.Symbol3D symbol = (s as RalteTec.GeoMap.PointSymbol3D).Clone() as RalteTec.GeoMap.Symbol3D;
                        list.Add(symbol);
                    }
                    else if (s is RalteTec.GeoMap.LineSymbol3D)
                    {
                        RalteTec.GeoMap.Symbol3D symbol = (s as RalteTec.GeoMap.LineSymbol3D).Clone() as RalteTec.GeoMap.Symbol3D;
                        list.Add(symbol);
                    }
                    else if (s is RalteTec.GeoMap.SurfaceSymbol3D)
                    {
                        RalteTec.GeoMap.Symbol3D symbol = (s as RalteTec.GeoMap.SurfaceSymbol3D).Clone() as RalteTec.GeoMap.Symbol3D;
                        list.Add(symbol);
                    }
                }
            }
            SetData(sysLib, list);
        }

        public static void CopyData(SystemLibrary sysLib, List<Color> data)
        {
            List<Color> list = new List<Color>();
            if (data != null)
            {
                foreach (Color s in data)
                {
                    // Null entries are skipped, so the stored list can be shorter than data.
                    if (s != null)
                    {
                        Color color = s.Clone();
                        list.Add(color);
                    }
                }
            }
            SetData(sysLib, list);
        }

        public static List<int> CutData(SystemLibrary sysLib, List<Symbol> data)
        {
            // The clipboard receives clones before anything is removed, so the stored items do not
            // depend on the originals that leave the library.
            CopyData(sysLib, data);
            List<int> noList = new List<int>();
            if (sysLib != null && data != null)
            {
                SymbolLibrary library = sysLib.GetSymbolLibrary();
                if (library != null)
                {
                    // All indices are collected before any removal, so each recorded index
                    // reflects the library as it was before the cut.
                    List<int> indexList = new List<int>();
                    foreach (RalteTec.GeoMap.Symbol item in data)
                    {
                        indexList.Add(library.IndexOf(item));
                    }
                    for (int i = 0; i < data.Count; i++)
                    {
                        Symbol symbol = data[i];
                        // Symbols are removed by geometry type, number and sub-number. Only those
                        // whose Remove returns true have their pre-cut index added. For example,
                        // cutting three symbols at indices 4, 7 and 9 where the second removal
                        // fails returns [4, 9].
                        if (library.Remove(symbol.GeomType, symbol.SymbolNo, symbol.SymbolSubNo))
                        {
                            noList.Add(indexList[i]);
                        }
                    }
                }
            }
            return noList;
        }

        public static List<int> CutData(SystemLibrary sysLib, List<Symbol3D> data)
        {
            CopyData(sysLib, data);
            List<int> noList = new List<int>();
            if (sysLib != null && data != null)
            {
                Symbol3DLibrary library = sysLib.GetSymbol3DLibrary();
                if (library != null)
                {
                    List<int> indexList = new List<int>();
                    foreach (RalteTec.GeoMap.Symbol3D item in data)
                    {
                        // For 3D symbols the value returned is the symbol number from GetNo, not a
                        // position in the library.
                        indexList.Add(item.GetNo());
                    }
                    for (int i = 0; i < data.Count; i++)
                    {
                        RalteTec.GeoMap.Symbol3D symbol = data[i];
                        // A positive RemoveSymbol return counts as success; any other value leaves
                        // that number out of the result.
                        if (library.RemoveSymbol(symbol.GetType(), symbol.GetNo()) > 0)
                        {
                            noList.Add(indexList[i]);
                        }
                    }
                }
            }
            return noList;
        }

        public static List<int> CutData(SystemLibrary sysLib, List<Color> data)
        {
            CopyData(sysLib, data);
            List<int> noList = new List<int>();
            if (sysLib != null && data != null)
            {
                ColorLibrary library = sysLib.GetColorLibrary();
                if (library != null)
                {
                    // Colors are not removed from the library. Each one is marked invalid through
                    // SetColorValidFlag, and its ColorNo is returned only when that call succeeds.
                    foreach (Color color in data)
                    {
                        int index = color.ColorNo;
                        if (library.SetColorValidFlag(index, false))
                        {
                            noList.Add(index);
                        }
                    }
                }
            }
            return noList;
        }
    }

    /// <summary>
    /// 库状态改变
    /// </summary>
    public class LibStatusChangedEventArgs : EventArgs
    {
        private string name;
        private int totalCount;
        private int selCount;
        private ListViewItem item;

        /// <summary>
        /// Carries a library view's name, its total and selected item counts, and its focused list
        /// item.
        /// </summary>
        public LibStatusChangedEventArgs(string name, int totalCount, int selCount, ListViewItem focusedItem)
        {
            this.name = name;
            this.totalCount = totalCount;
            this.selCount = selCount;
            this.item = focusedItem;
        }

        public string Name
        {
            get { return name; }
        }

        public int TotalCount
        {
            get { return totalCount; }
        }

        public int SelCount
        {
            get { return selCount; }
        }

        public ListViewItem FocusedItem
        {
            get { return item; }
        }
    }

    /// <summary>
    /// 搜索结果改变
    /// </summary>
    public class SearchResultChangedEventArgs : EventArgs
    {
        private int searchItemType;
        private List<ListViewItem> items;

        /// <summary>
        /// itemType is stored as given and exposed as SearchItemType; this class does not interpret
        /// it.
        /// </summary>
        public SearchResultChangedEventArgs(int itemType, List<ListViewItem> items)
        {
            this.searchItemType = itemType;
            this.items = items;
        }

        public List<ListViewItem> ResultItems
        {
            get { return items; }
        }

        //项类型
        public int SearchItemType
        {
            get { return searchItemType; }
        }
    }

    /// <summary>
    /// 弹出试命令结束
    /// </summary>
    public class PopuCommandFinishedEventArgs : EventArgs
    {
        private int itemType;
        private List<ListViewItem> changedItems;
        private bool delOrUpdate = true; //true-删除，false表示更新

        /// <summary>
        /// The items list reference is kept as passed, so later changes to that list are visible
        /// through ChangedItems.
        /// </summary>
        public PopuCommandFinishedEventArgs(int itemType, bool delOrUpdate, List<ListViewItem> items)
        {
            this.itemType = itemType;
            this.delOrUpdate = delOrUpdate;
            this.changedItems = items;
        }

        public bool DelOrUpdate
        {
            get { return delOrUpdate; }
        }

        public List<ListViewItem> ChangedItems
        {
            get { return changedItems; }
        }

        public int SearchItemType
        {
            get { return itemType; }
        }
    }

}
