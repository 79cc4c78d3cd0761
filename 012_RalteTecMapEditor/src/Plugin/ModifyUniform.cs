/*
 * Provides workspace menu items for map and scene nodes. ModifyUniform and LegendSubItem are
 * sub-menus: they build their children in their constructors and pass OnCreate(workspace) on to
 * each child. SetLegendBoardMenuItem lets the user pick a legend-board style from the system
 * libraries, saves it on the map, warns when style libraries differ, and opens a legend window
 * beside the matching map control. LookLegendBoardMenuItem opens the saved legend board, or offers
 * to run the set item first, and turns itself on or off as nodes are clicked and content views
 * change. Both legend items look up or add forms in LegendMangedEngine.Items, which is keyed by
 * map control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.WorkSpaceEngine;
using RalteTec.GeoMap;
using RalteTec.UI.Controls;
using RalteTec.Desktop.UI.Controls;
using RalteTec.PlugUtility;
using RalteTec.GeoDataBase;
using System.Windows.Forms;
using RalteTec.MapEditor.Plugin.Properties;


namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 全局同一化菜单项
    /// </summary>
    class ModifyUniform : WorkSpaceEngine.ISubItem
    {
        /// <summary>
        /// Holds the four child items in a fixed order, and Items returns this same array.
        /// </summary>
        private IMenuItem[] items;

        public ModifyUniform()
        {
            // OnCreate below indexes slots 0 to 3 directly, so the array size and these four
            // assignments must stay in step.
            items = new IMenuItem[4];
            items[0] = new ModifyPrmByPrm();
            items[1] = new ModifyPrmByAtt();
            items[2] = new ModifyAttByPrm();
            items[3] = new ModifyAttByAtt();
        }

        #region IMenuItem 成员

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_ModifyUniform_16; }
        }

        public string Caption
        {
            get { return Resources.String_ModifyUniform; }
        }

        public IMenuItem[] Items
        {
            get { return items; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public bool Visible
        {
            get { return true; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool BeginGroup
        {
            get { return true; }
        }

        public void OnCreate(IWorkSpace ws)
        {
            // Each child gets the workspace here. Children that store it need this call before
            // they are clicked.
            items[0].OnCreate(ws);
            items[1].OnCreate(ws);
            items[2].OnCreate(ws);
            items[3].OnCreate(ws);
        }
        #endregion
    }

    class SetLegendBoardMenuItem : ISingleMenuItem
    {
        IWorkSpace _ws;
        IApplication _app;
        public SetLegendBoardMenuItem(IApplication app)
        {
            _app = app;
        }
        #region ISingleMenuItem 成员

        /// <summary>
        /// 菜单项开始分组
        /// </summary>
        public bool BeginGroup
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 菜单项的 Bitmap
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_SetLegendBoardMenuItem_16;
            }
        }

        /// <summary>
        /// 菜单项的 Caption
        /// </summary>
        public string Caption
        {
            get { return Resources.String_RelateLegend; }
        }

        /// <summary>
        ///  菜单项是否为 checked
        /// </summary>
        public bool Checked
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        ///   获取当前菜单项是否可用
        /// </summary>
        public bool Enabled
        {
            get { return true; }
        }

        /// <summary>
        /// 获取当前菜单项是否可见
        /// </summary>
        public bool Visible
        {
            get { return true; }

        }
        /// <summary>
        /// Walks the document tree depth first and collects the distinct system-library Guids used
        /// by vector layers. A vector layer adds its library's Guid only if the library is non-null
        /// and not yet listed. Maps and group layers recurse into their children, and any other
        /// item adds nothing. Example: a map with layer A (library X) and a group holding B (X) and
        /// C (Y) yields [X, Y].
        /// </summary>
        private void GetAllSysGuid(DocumentItem item, List<Guid> guids)
        {
            if (item is VectorLayer)
            {
                VectorLayer layer = item as VectorLayer;
                SystemLibrary sys = layer.SysLibrary;
                if (sys != null && !guids.Contains(sys.Guid))
                {
                    guids.Add(sys.Guid);
                }
            }
            else if (item is RalteTec.GeoMap.Map)
            {
                RalteTec.GeoMap.Map map = item as RalteTec.GeoMap.Map;
                for (int i = 0; i < map.LayerCount; i++)
                {
                    GetAllSysGuid(map.get_Layer(i), guids);
                }
            }
            else if (item is GroupLayer)
            {
                GroupLayer gyr = item as GroupLayer;
                for (int i = 0; i < gyr.Count; i++)
                {
                    GetAllSysGuid(gyr[i], guids);
                }
            }
        }

        /// <summary>
        /// 根据DocumentItem，获取其第一层矢量化图层
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private VectorLayer GetFirstVectorLayer(DocumentItem item)
        {
            // Depth-first search that returns the first vector layer in child order. A map or
            // group with no vector layers gives null, and the search in the parent then moves on
            // to the next sibling. Any other item type returns null.
            VectorLayer vectorLayer = null;
            if (item is VectorLayer)
            {
                vectorLayer = item as VectorLayer;
                return vectorLayer;
            }
            else if (item is RalteTec.GeoMap.Map)
            {
                RalteTec.GeoMap.Map map = item as RalteTec.GeoMap.Map;
                for (int i = 0; i < map.LayerCount; i++)
                {
                    vectorLayer = GetFirstVectorLayer(map.get_Layer(i));
                    if (vectorLayer != null)
                    {
                        return vectorLayer;
                    }
                }
            }
            else if (item is GroupLayer)
            {
                RalteTec.GeoMap.GroupLayer layer = item as GroupLayer;
                for (int i = 0; i < layer.Count; i++)
                {
                    vectorLayer = GetFirstVectorLayer(layer[i]);
                    if (vectorLayer != null)
                    {
                        return vectorLayer;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Only map nodes are handled. For any other item the method returns without showing a
        /// dialog.
        /// </summary>
        public void OnClick(DocumentItem item)
        {
            RalteTec.GeoMap.Map map = item as RalteTec.GeoMap.Map;
            if (map == null)
            {
                return;
            }
            else
            {
                // Gathers every non-null library into the list offered by the selector. If
                // GetSystemLibrarys returns null, nothing happens.
                SystemLibrarys sysLibs = SystemLibrarys.GetSystemLibrarys();
                if (sysLibs != null)
                {
                    List<SystemLibrary> items = new List<SystemLibrary>();
                    int count = sysLibs.Count;
                    for (int i = 0; i < count; ++i)
                    {
                        SystemLibrary sys = sysLibs.GetSystemLibrary(i);
                        if (sys != null)
                        {
                            items.Add(sys);
                        }
                    }
                    // The selector lists legend-board styles only, and SetEnabledEdit(false) is
                    // called before it is shown.
                    StyleLibSelectorForm selectorForm = new StyleLibSelectorForm(StyleElementType.ET_LegendBoard, items, null, -1, false);
                    
                    selectorForm.SetEnabledEdit(false);
                    Guid guid = Guid.Empty;
                    int no = 0;
                    // Preselects the map's current legend board when one is stored (non-empty Guid
                    // and a positive count). Otherwise it falls back to the library of the first
                    // vector layer and leaves the style number unset.
                    int count2 = map.GetLegendBoardInfo(ref guid, ref no);
                    if (guid != Guid.Empty && count2 > 0)
                    {
                        selectorForm.InitSystemLib = guid;
                        selectorForm.InitStyleNo = no;
                    }
                    else
                    {
                        VectorLayer layer = GetFirstVectorLayer(map);
                        if (layer != null)
                        {
                            SystemLibrary sys = layer.SysLibrary;
                            if (sys != null)
                            {
                                selectorForm.InitSystemLib = sys.Guid;
                            }
                        }
                    }
                    // On OK with a legend-board style and a non-negative number, the choice is
                    // saved. On OK without one, the stored info is cleared to Guid.Empty and -1.
                    // Cancel leaves the map unchanged.
                    if (selectorForm.ShowDialog() == DialogResult.OK)
                    {
                        LegendBoardStyle style = selectorForm.Style as LegendBoardStyle;
                        if (style != null && selectorForm.StyleNo >= 0)
                        {
                            map.SetLegendBoardInfo(style.SysLibraryGuid, selectorForm.StyleNo);
                            #region 系统库unanimous 检查
                            // Compares the chosen style's library with the libraries the map's
                            // layers use. Example: layers use [X] and the style is from Y, so only
                            // the first warning is shown. Layers use [X, Y] and the style is from
                            // X, so only the second is shown. Layers use [X, Y] and the style is
                            // from Z, so both are joined by CRLF. With no vector libraries there
                            // is no warning.
                            List<Guid> guids = new List<Guid>();
                            GetAllSysGuid(item, guids);
                            string warningStr = "";
                            if (guids.Count > 0)
                            {
                                if (!guids.Contains(style.SysLibraryGuid))
                                {
                                    warningStr = Resources.String_SysLibNotUnanimous;
                                }
                                if (guids.Count > 1)
                                {
                                    if (!string.IsNullOrEmpty(warningStr))
                                    {
                                        warningStr += "\r\n";
                                    }
                                    XMessageBox.Warning(warningStr + Resources.String_SysLibsNotUnanimous);
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(warningStr))
                                    {
                                        XMessageBox.Warning(warningStr);
                                    }
                                }
                            }
                            #endregion
                            // The legend window is opened only if the active view is a map view
                            // whose active map has the same Handle as the clicked map. Otherwise
                            // the setting is only saved.
                            if (_app.ActiveContentsView is IMapContentsView && ((IMapContentsView)_app.ActiveContentsView).MapControl != null
                                && ((IMapContentsView)_app.ActiveContentsView).MapControl.ActiveMap != null
                                && (((IMapContentsView)_app.ActiveContentsView).MapControl.ActiveMap).Handle == map.Handle)
                            {
                                LegendBoardForm legendForm = null;
                                // Reuses an existing registration for this map control. A new form
                                // is created and placed only if none is registered.
                                LegendMangedEngine.Items.TryGetValue(((IMapContentsView)_app.ActiveContentsView).MapControl, out legendForm);
                                if (legendForm == null)
                                {
                                    legendForm = LegendMangedEngine.AppendItem(((IMapContentsView)_app.ActiveContentsView).MapControl, _app);
                                    if (legendForm != null)
                                    {
                                        Point pt = new Point(0, 0);

                                        // The control's own origin is converted with its
                                        // PointToScreen, giving its top-left corner in screen
                                        // coordinates.
                                        Point ptMapControl = ((IMapContentsView)_app.ActiveContentsView).MapControl.PointToScreen(pt);

                                        //  right
                                        int iLegendRight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - legendForm.Width;
                                        // Starts the form 5 pixels to the right of the map
                                        // control's right edge.
                                        int iLegendLeft = ptMapControl.X + ((IMapContentsView)_app.ActiveContentsView).MapControl.Width + 5;

                                        // Takes the smaller of the two X values so the form's
                                        // right edge stays within the primary screen's width.
                                        // Example: screen 1920 and form 300 give 1620; a control
                                        // at X 100, width 1400, gives 1505, so 1505 is used. With
                                        // width 1600 it gives 1705, so 1620 is used. Y stays at
                                        // the control's top.
                                        ptMapControl.X = iLegendRight > iLegendLeft ? iLegendLeft : iLegendRight;
                                        
                                        legendForm.Location = ptMapControl;
                                        // Shows the form modelessly, owned by the main window
                                        // through a handle wrapper.
                                        legendForm.Show(new Win32Window(XHelp.GetMainWindowHandle()));
                                    }
                                }
                            }
                        }
                        else
                        {
                            map.SetLegendBoardInfo(Guid.Empty, -1);
                        }
                    }
                    // The selector is disposed after the dialog closes, whatever the user chose.
                    selectorForm.Dispose();
                }
            }
        }

        public void OnCreate(IWorkSpace ws)
        {
            this._ws = ws;
        }
        #endregion
    }

    class LookLegendBoardMenuItem : ISingleMenuItem
    {
        /// <summary>
        /// Set on every workspace node click. It is null when the clicked node is not a map.
        /// </summary>
        IWorkSpace _ws;
        IApplication _app;
        RalteTec.GeoMap.Map _CurMap;
        public LookLegendBoardMenuItem(IApplication app)
        {
            _app = app;

            // Subscribes in the constructor so the enabled state follows the active content view
            // from the start.
            _app.PluginContainer.ContentsViewChangedEvent += new RalteTec.PluginEngine.ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
        }

        void PluginContainer_ContentsViewChangedEvent(RalteTec.PluginEngine.IContentsView contentsView, RalteTec.PluginEngine.IContentsView oldContentsView)
        {
            SetMenuItemEnbale(contentsView);
        }
         

        /// <summary>
        /// Turns the item on only when the workspace is set, a map node is current, the given view
        /// is a map view whose active map has the current map's Handle, and no legend form is yet
        /// registered for that control. Every other case turns it off, so the item is usable only
        /// when no legend window is open for the map.
        /// </summary>
        private void SetMenuItemEnbale(RalteTec.PluginEngine.IContentsView contentsView)
        {
            if ((_ws != null) && (_CurMap != null))
            {
                IMapContentsView mapview = contentsView as IMapContentsView;
                if ((mapview != null) && (mapview.MapControl != null) && (mapview.MapControl.ActiveMap != null)
                    && (mapview.MapControl.ActiveMap.Handle == _CurMap.Handle))
                {
                    LegendBoardForm legendForm = null;
                    LegendMangedEngine.Items.TryGetValue(mapview.MapControl, out legendForm);
                    if (legendForm == null)
                    {
                        _ws.SetMenuItemEnable(this, true);
                        return;
                    }
                }
            }
            _ws.SetMenuItemEnable(this, false);
        }

        /// <summary>
        /// 菜单项开始分组
        /// </summary>
        public bool BeginGroup
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 菜单项的 Bitmap
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_LookLegendBoardMenuItem_16;
            }
        }

        /// <summary>
        /// 菜单项的 Caption
        /// </summary>
        public string Caption
        {
            get { return Resources.String_OpenLegend; }
        }

        /// <summary>
        ///  菜单项是否为 checked
        /// </summary>
        public bool Checked
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        ///   获取当前菜单项是否可用
        /// </summary>
        public bool Enabled
        {
            // The static value is false. The live state is switched through _ws.SetMenuItemEnable
            // in SetMenuItemEnbale.
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 获取当前菜单项是否可见
        /// </summary>
        public bool Visible
        {
            get { return true; }

        }
        /// <summary>
        /// Acts only on map nodes while a map view is active. Any other item or view does nothing.
        /// </summary>
        public void OnClick(DocumentItem item)
        {
            RalteTec.GeoMap.Map map = item as RalteTec.GeoMap.Map;
            if (map == null)
            {
                return;
            }
            else
            {
                if (_app.ActiveContentsView is IMapContentsView)
                {
                    Guid guid = new Guid();
                    int no = 0;
                    // A legend board counts as set only if the count is positive, the Guid is not
                    // empty and the style number is not -1. Otherwise control goes to the branch
                    // that offers to set one.
                    int count = map.GetLegendBoardInfo(ref guid, ref no);
                    if (count > 0 && guid != Guid.Empty && no != -1)
                    {
                        RalteTec.GeoMap.SystemLibrarys sysLibs = RalteTec.GeoMap.SystemLibrarys.GetSystemLibrarys();
                        if (sysLibs != null)
                        {
                            // Finds the stored library by Guid. If it is missing, the click
                            // quietly does nothing.
                            RalteTec.GeoMap.SystemLibrary sys = sysLibs.GetSystemLibrary(guid);
                            if (sys != null)
                            {
                                StyleLibrary info = new StyleLibrary();
                                ManagerFilter mf = new ManagerFilter();
                                mf.LoadLegendBoard = true;
                                // Opens the style library with the legend-board loading flag set.
                                // If Open fails, nothing is shown and Close is not called.
                                if (info.Open(guid, mf))
                                {
                                    RalteTec.GeoMap.Styles lbs = info.GetStyles(StyleElementType.ET_LegendBoard);
                                    if (lbs != null)
                                    {
                                        // Resolves the stored style number. A missing number or a
                                        // non-legend style shows no form.
                                        RalteTec.GeoMap.LegendBoardStyle ls = lbs.GetStyleByNo(no) as RalteTec.GeoMap.LegendBoardStyle;
                                        if (ls != null && _app.ActiveContentsView is IMapContentsView)
                                        {
                                            RalteTec.GISControl.MapControl mapControl = (_app.ActiveContentsView as IMapContentsView).MapControl;
                                            // A form is added for the active control without first
                                            // checking LegendMangedEngine.Items. The menu's
                                            // enabled state, set elsewhere, is what matches this
                                            // to the case of no open form.
                                            LegendBoardForm legendForm = LegendMangedEngine.AppendItem(mapControl, _app);
                                            if (legendForm != null)
                                            {
                                                Point pt = new Point(0, 0);

                                                Point ptMapControl = mapControl.PointToScreen(pt);

                                                //  right
                                                int iLegendRight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - legendForm.Width;
                                                // Same placement as the set item: 5 pixels right of
                                                // the control, clamped so the right edge stays
                                                // within the primary screen's width.
                                                int iLegendLeft = ptMapControl.X + mapControl.Width + 5;

                                                ptMapControl.X = iLegendRight > iLegendLeft ? iLegendLeft : iLegendRight;

                                                legendForm.Location = ptMapControl;
                                                legendForm.Show(new Win32Window(XHelp.GetMainWindowHandle()));
                                            }
                                        }
                                    }
                                    // Closes the library after a successful Open, whether or not a
                                    // form was shown.
                                    info.Close();
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no valid legend board, looks for the set item in the map's node
                        // menu and, if the user agrees, runs its OnClick on the same item. That
                        // runs the whole select, save and show flow. If neither the menu nor the
                        // item is found, the user is told to set a legend first.
                        IMenuExtander menu = _ws.GetMenuExtand(typeof(RalteTec.GeoMap.Map));
                        if (menu != null)
                        {
                            SetLegendBoardMenuItem setItem = GetSetLegendBoardMenuItem(menu.GetItems());
                            if (setItem != null)
                            {
                                if (XMessageBox.QuestionEx(Resources.String_AskToRelateLegend) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    setItem.OnClick(item);
                                }
                            }
                            else
                            {
                                XMessageBox.Information(Resources.String_RelateLegendFirst);
                            }
                        }
                        else
                        {
                            XMessageBox.Information(Resources.String_RelateLegendFirst);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recursive search that returns the first SetLegendBoardMenuItem, going into sub-menus in
        /// order. It returns null for a null array or when no match exists.
        /// </summary>
        private SetLegendBoardMenuItem GetSetLegendBoardMenuItem(IMenuItem[] items)
        {
            SetLegendBoardMenuItem setItem = null;
            if (items != null)
            {
                foreach (IMenuItem item in items)
                {
                    if (item is SetLegendBoardMenuItem)
                    {
                        setItem = item as SetLegendBoardMenuItem;
                        break;
                    }
                    else if (item is WorkSpaceEngine.ISubItem)
                    {
                        SetLegendBoardMenuItem temp = GetSetLegendBoardMenuItem((item as WorkSpaceEngine.ISubItem).Items);
                        if (temp != null)
                        {
                            setItem = temp;
                            break;
                        }
                    }
                }
            }
            return setItem;
        }

        public void OnCreate(IWorkSpace ws)
        {
            // Stores the workspace and subscribes to node clicks. With a null workspace there is
            // no subscription.
            _ws = ws;
            if (_ws != null)
            {
                _ws.ClickNodeEvent += new ClickNodeHandler(_ws_ClickNodeEvent);
            }
        }

        void _ws_ClickNodeEvent(RalteTec.GeoMap.DocumentItem item)
        {
            // Every node click replaces the current map. A non-map node makes it null, which turns
            // the item off through SetMenuItemEnbale.
            _CurMap = item as RalteTec.GeoMap.Map;
            SetMenuItemEnbale(_app.ActiveContentsView);
        }
    }

    /// <summary>
    /// Menu item that passes the clicked node to PickUpLegend.PickUp.
    /// </summary>
    class PickupLegendItem : ISingleMenuItem
    {
        IWorkSpace _ws;
        #region ISingleMenuItem 成员

        /// <summary>
        /// 菜单项开始分组
        /// </summary>
        public bool BeginGroup
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 菜单项的 Bitmap
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 菜单项的 Caption
        /// </summary>
        public string Caption
        {
            // The "&P" suffix makes P the access key in the menu caption.
            get { return Resources.String_PickupLegend + "...(&P)"; }
        }

        /// <summary>
        ///  菜单项是否为 checked
        /// </summary>
        public bool Checked
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        ///   获取当前菜单项是否可用
        /// </summary>
        public bool Enabled
        {
            get { return true; }
        }

        /// <summary>
        /// 获取当前菜单项是否可见
        /// </summary>
        public bool Visible
        {
            get { return true; }

        }

        public void OnClick(DocumentItem item)
        {
            if (item != null)
            {
                // The item is cast with as, so a node that is not a map is passed on as null.
                PickUpLegend.PickUp(item as RalteTec.GeoMap.Map);
            }
        }

        public void OnCreate(IWorkSpace ws)
        {
            _ws = ws;
        }
        #endregion
    }

    class LegendSubItem : WorkSpaceEngine.ISubItem
    {
        /// <summary>
        /// The children are stored in a list. Items returns a new array from ToArray on each call,
        /// so changing that array does not change this list.
        /// </summary>
        List<IMenuItem> items = new List<IMenuItem>();
        public LegendSubItem(RalteTec.PluginEngine.IApplication app)
        {
            // Three children in fixed order: set, open, then pick up. All three are given the same
            // application object where they take one.
            items.Add(new SetLegendBoardMenuItem(app));
            items.Add(new LookLegendBoardMenuItem(app));
            items.Add(new PickupLegendItem());
        }
        #region IMenuItem 成员
        public IMenuItem[] Items
        {
            get { return items.ToArray(); }
        }

        public System.Drawing.Bitmap Bitmap
        {
            get { return null; }
        }

        public string Caption
        {
            get { return Resources.String_LegendPanel; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public bool Visible
        {
            get { return true; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool BeginGroup
        {
            get { return true; }
        }
        public void OnCreate(IWorkSpace ws)
        {
            // Passes the workspace to every child. LookLegendBoardMenuItem needs this to subscribe
            // to node clicks.
            foreach (IMenuItem item in items)
            {
                item.OnCreate(ws);
            }
        }
        #endregion
    }

    /// <summary>
    /// Menu command that opens the 3D data cache dialog for a scene node.
    /// </summary>
    class Gen3DDataCacheCmd : ISingleMenuItem
    {
        IWorkSpace _ws;

        #region ISingleMenuItem 成员

        public void OnClick(DocumentItem item)
        {
            // Only Scene nodes open the dialog, and other node types are ignored. The using block
            // disposes the form once the modal dialog closes.
            if (item is RalteTec.Scene3D.Scene)
            {
                using (Gen3DDataCacheForm form = new Gen3DDataCacheForm(item as RalteTec.Scene3D.Scene))
                {
                    form.ShowDialog();
                }
            }
        }

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Resources.Png_Gen3DDataCache_16;
            }
        }

        public string Caption
        {
            get
            {
                // The "&G" suffix makes G the access key in the menu caption.
                return Resources.String_Gen3DDataCache + "(&G)";
            }
        }

        public bool Enabled
        {
            get
            {
                return true;
            }
        }

        public bool Visible
        {
            get
            {
                return true;
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool BeginGroup
        {
            get
            {
                return true;
            }
        }

        public void OnCreate(IWorkSpace ws)
        {
            // Stores the workspace passed in when the menu is created.
            _ws = ws;
        }
        #endregion
    }


}
