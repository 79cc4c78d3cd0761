/*
 * Connects the map editor plugin to the host: OnConnection stores the application, inserts
 * ThemeManager, LookRecords, ModifyUniform, LayerEditSubItem, LegendSubItem and Gen3DDataCacheCmd
 * entries into the workspace tree's context menus at fixed positions, subscribes to the tree's
 * focus-change and menu-click events, and repairs the InitDocumentOption setting. Every inserted
 * item is remembered so OnDisconnection can detach the same handlers and remove the items. Clicks
 * on the ModifyPrmByPrm, ModifyPrmByAtt, ModifyAttByPrm and ModifyAttByAtt entries arrive as
 * type-name strings and open modal dialogs. The static App, SetKeyValue and FormatTime give other
 * code access to the host and its output log.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 插件初始化
    /// </summary>
    public class InitPlugin : IConnect
    {
        /// <summary>
        /// Host given to OnConnection and used for dialogs, dock windows and the workspace engine;
        /// it stays null until connection, which OnDisconnection checks.
        /// </summary>
        private IApplication app;
        /// <summary>
        /// Static copy of the host behind App, so static helpers such as SetKeyValue can log
        /// without an instance; each OnConnection overwrites it.
        /// </summary>
        private static IApplication s_App;

        #region 扩展右键菜单
        /// <summary>
        /// Every menu item InitMenuItems inserted, in insertion order, so UnInitMenuItems can
        /// remove exactly these objects later.
        /// </summary>
        private List<RalteTec.WorkSpaceEngine.IMenuItem> itemLst = new List<RalteTec.WorkSpaceEngine.IMenuItem>();

        /// <summary>
        /// Dispatches a tree-menu click by comparing typeName with the full type names of four menu
        /// classes; each branch opens its modal dialog only for a VectorLayer or ModelLayer and
        /// ignores any other item. A name carrying the timestamp prefix is instead written to the
        /// output log.
        /// </summary>
        void WorkSpacePanel_MenuItemOnClickEvent(string typeName, RalteTec.GeoMap.DocumentItem item)
        {
            if (typeName == typeof(ModifyPrmByPrm).ToString())
            {
                if (item is RalteTec.GeoMap.VectorLayer)
                {
                    UMParamByParam by = new UMParamByParam(app, item as RalteTec.GeoMap.VectorLayer);
                    by.ShowDialog();//当前矢量图层
                }
                else if (item is RalteTec.Scene3D.ModelLayer)
                {
                    UMParamByParam by = new UMParamByParam(app, item as RalteTec.Scene3D.ModelLayer);
                    by.ShowDialog();
                }
            }
            else if (typeName == typeof(ModifyPrmByAtt).ToString())
            {
                if (item is RalteTec.GeoMap.VectorLayer)
                {
                    UMParamByAttr by = new UMParamByAttr(app, item as RalteTec.GeoMap.VectorLayer);
                    by.ShowDialog();
                }
                else if (item is RalteTec.Scene3D.ModelLayer)
                {
                    UMParamByAttr by = new UMParamByAttr(app, item as RalteTec.Scene3D.ModelLayer);
                    by.ShowDialog();
                }
            }
            else if (typeName == typeof(ModifyAttByPrm).ToString())
            {
                if (item is RalteTec.GeoMap.VectorLayer)
                {
                    UMAttrByParam by = new UMAttrByParam(app, item as RalteTec.GeoMap.VectorLayer);
                    by.ShowDialog();
                }
                else if (item is RalteTec.Scene3D.ModelLayer)
                {
                    UMAttrByParam by = new UMAttrByParam(app, item as RalteTec.Scene3D.ModelLayer);
                    by.ShowDialog();
                }
            }
            else if (typeName == typeof(ModifyAttByAtt).ToString())
            {
                if (item is RalteTec.GeoMap.VectorLayer)
                {
                    UMAttrByAttr by = new UMAttrByAttr(app, item as RalteTec.GeoMap.VectorLayer);
                    by.ShowDialog();
                }
                else if (item is RalteTec.Scene3D.ModelLayer)
                {
                    UMAttrByAttr by = new UMAttrByAttr(app, item as RalteTec.Scene3D.ModelLayer);
                    by.ShowDialog();
                }
            }
            else if (typeName.StartsWith("AddTimestampToOutputDockWindow@"))
            {
                // Everything after the first '@' becomes the logged text; for example
                // "AddTimestampToOutputDockWindow@abc" yields "abc", and any later '@' stays part
                // of it.
                string cmd = typeName.Substring(typeName.IndexOf('@') + 1);
                // SetKeyValue passes its second argument in the format position, so cmd is the
                // format and the layer resource text is the value handed to it.
                SetKeyValue(Properties.Resources.String_AddToLayer, cmd);
            }
        }

        /// <summary>
        /// 当前对象节点改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void WorkSpacePanel_FocusedNodeChanged(object sender, RalteTec.Desktop.UI.Controls.WorkSpaceTree.ItemEventArgs e)
        {
            //设置专题
            if (e.Theme != null || e.Theme3D != null || e.ThemeInfoIndex>= 0)//专题项
            {
                // A theme node is one with a 2D theme, a 3D theme or a theme-info index of 0 or
                // more; the ThemesView dock window is looked up by its type name and created only
                // if absent.
                RalteTec.PluginEngine.IDockWindow dockWnd;
                app.PluginContainer.DockWindows.TryGetValue(typeof(RalteTec.MapEditor.Plugin.ThemesView).ToString(), out dockWnd);
                if (dockWnd == null)
                {
                    dockWnd = app.PluginContainer.CreateDockWindow(typeof(RalteTec.MapEditor.Plugin.ThemesView).ToString());
                    // Only a newly created window is activated here; an existing one is left as it
                    // is.
                    app.PluginContainer.ActiveDockWindow(dockWnd);
                }
            }
            // Runs for every focused node, theme node or not: MapLayer items go to the 2D display,
            // Vector3DLayer items to the 3D one, and other items are ignored.
            if (e.Item is RalteTec.GeoMap.MapLayer)
            {
                ThemesView.DisplayThemeInfo(app, (e.Item as RalteTec.GeoMap.MapLayer), e.Theme, e.ThemeInfoIndex);
            }
            else if (e.Item is RalteTec.Scene3D.Vector3DLayer)
            {
                ThemesView.DisplayTheme3DInfo(app, (e.Item as RalteTec.Scene3D.Vector3DLayer), e.Theme3D, e.ThemeInfoIndex);
            }
        }

        //菜单项
        void InitMenuItems(RalteTec.WorkSpaceEngine.IWorkSpace workSpace)
        {
            // For each document type the extender is looked up, and a null workspace or null
            // extender skips that type. Each new item gets OnCreate with the workspace before
            // insertion and is added to itemLst so it can be removed later. The indices are fixed
            // slots in each type's existing menu.
            RalteTec.WorkSpaceEngine.IMenuExtander menuExtand = null;
            if (workSpace != null)
            {

                #region MapDocument
                //Map
                menuExtand = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.Map));
                if (menuExtand != null)
                {
                    // LegendSubItem is built with app, which is why OnConnection must assign app
                    // before calling this method.
                    RalteTec.WorkSpaceEngine.IMenuItem legendSubItem = new LegendSubItem(app);
                    legendSubItem.OnCreate(workSpace);

                    // Places the legend entry three slots before the end; with 10 existing items
                    // it lands at index 7, ahead of the last three.
                    menuExtand.InsertItem(legendSubItem, menuExtand.GetItems().Length - 3);
                    itemLst.Add(legendSubItem);
                }
                #endregion
                #region VectorLayer
                //VectorLayer
                menuExtand = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.VectorLayer));
                if (menuExtand != null)
                {
                    //属性表浏览
                    RalteTec.WorkSpaceEngine.IMenuItem lookRecords = new LookRecords();
                    lookRecords.OnCreate(workSpace);
                    // Indices 8, 9, 10 and 11 are consecutive, so the four vector-layer entries
                    // end up together in this order, each inserted after the previous one.
                    menuExtand.InsertItem(lookRecords, 8);
                    itemLst.Add(lookRecords);

                    //专题管理
                    RalteTec.WorkSpaceEngine.IMenuItem themeManager = new ThemeManager();
                    themeManager.OnCreate(workSpace);
                    menuExtand.InsertItem(themeManager, 9);
                    itemLst.Add(themeManager);
                    //修改参数
                    RalteTec.WorkSpaceEngine.IMenuItem modifyUniform = new ModifyUniform();
                    modifyUniform.OnCreate(workSpace);
                    menuExtand.InsertItem(modifyUniform, 10);
                    itemLst.Add(modifyUniform);
                    //图层编辑
                    LayerEditSubItem layeritem = new LayerEditSubItem();
                    layeritem.OnCreate(workSpace);
                    menuExtand.InsertItem(layeritem, 11);
                    itemLst.Add(layeritem);
                }
                #endregion
                #region RasterLayer
                //RasterLayer
                menuExtand = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.RasterLayer));
                if (menuExtand != null)
                {
                    //专题管理
                    RalteTec.WorkSpaceEngine.IMenuItem themeManager = new ThemeManager();
                    themeManager.OnCreate(workSpace);
                    // Raster layers get only the theme submenu, at index 8, the same slot
                    // raster-catalog layers use below.
                    menuExtand.InsertItem(themeManager, 8);
                    itemLst.Add(themeManager);
                }
                #endregion
                #region RasCatalogLayer
                //RasCatalogLayer
                menuExtand = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.RasCatalogLayer));
                if (menuExtand != null)
                {
                    //专题管理
                    RalteTec.WorkSpaceEngine.IMenuItem themeManager = new ThemeManager();
                    themeManager.OnCreate(workSpace);
                    menuExtand.InsertItem(themeManager, 8);
                    itemLst.Add(themeManager);
                }
                #endregion
                #region ObjectLayer
                //ObjectLayer
                menuExtand = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.ObjectLayer));
                if (menuExtand != null)
                {
                    //属性表浏览
                    RalteTec.WorkSpaceEngine.IMenuItem lookRecords = new LookRecords();
                    lookRecords.OnCreate(workSpace);
                    // Object layers get only the attribute-browse entry, at index 5.
                    menuExtand.InsertItem(lookRecords, 5);
                    itemLst.Add(lookRecords);
                }
                #endregion
                #region Scene
                //Scene
                menuExtand = workSpace.GetMenuExtand(typeof(RalteTec.Scene3D.Scene));
                if (menuExtand != null)
                {
                    // Scenes get a single Gen3DDataCacheCmd entry at index 5.
                    RalteTec.WorkSpaceEngine.IMenuItem menuItem = new Gen3DDataCacheCmd();
                    menuItem.OnCreate(workSpace);
                    menuExtand.InsertItem(menuItem, 5);
                    itemLst.Add(menuItem);
                }
                #endregion
                #region Vector3DLayer
                //Vector3DLayer
                menuExtand = workSpace.GetMenuExtand(typeof(RalteTec.Scene3D.Vector3DLayer));
                if (menuExtand != null)
                {
                    //属性表浏览
                    RalteTec.WorkSpaceEngine.IMenuItem lookRecords = new LookRecords();
                    lookRecords.OnCreate(workSpace);
                    // 3D vector layers get attribute browsing at index 10 and the theme submenu
                    // right after it at 11.
                    menuExtand.InsertItem(lookRecords, 10);
                    itemLst.Add(lookRecords);

                    //专题管理
                    RalteTec.WorkSpaceEngine.IMenuItem themeManager = new ThemeManager();
                    themeManager.OnCreate(workSpace);
                    menuExtand.InsertItem(themeManager, 11);
                    itemLst.Add(themeManager);
                }
                #endregion
                #region ModelLayer
                //ModelLayer
                menuExtand = workSpace.GetMenuExtand(typeof(RalteTec.Scene3D.ModelLayer));
                if (menuExtand != null)
                {
                    //属性表浏览
                    RalteTec.WorkSpaceEngine.IMenuItem lookRecords = new LookRecords();
                    lookRecords.OnCreate(workSpace);
                    // Model layers get attribute browsing at 7 and ModifyUniform at 8, but no
                    // theme submenu.
                    menuExtand.InsertItem(lookRecords, 7);
                    itemLst.Add(lookRecords);
                    //修改参数
                    RalteTec.WorkSpaceEngine.IMenuItem modifyUniform = new ModifyUniform();
                    modifyUniform.OnCreate(workSpace);
                    menuExtand.InsertItem(modifyUniform, 8);
                    itemLst.Add(modifyUniform);
                }
                #endregion
            }
        }

        /// <summary>
        /// Undoes InitMenuItems for the same eight document types: every item in itemLst is passed
        /// to RemoveItem on each extender found, not only the one it was inserted into. The list is
        /// cleared only when a workspace is given, so with a null workspace the items stay listed.
        /// </summary>
        void UnInitMenuItems(RalteTec.WorkSpaceEngine.IWorkSpace workSpace)
        {
            RalteTec.WorkSpaceEngine.IMenuExtander menuExtand = null;
            if (workSpace != null)
            {

                #region MapDocument
                //Map
                menuExtand = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.Map));
                if (menuExtand != null)
                {
                    foreach (RalteTec.WorkSpaceEngine.IMenuItem item in itemLst)
                    {
                        menuExtand.RemoveItem(item);
                    }
                }
                #endregion
                #region VectorLayer
                //VectorLayer
                menuExtand = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.VectorLayer));
                if (menuExtand != null)
                {
                    foreach (RalteTec.WorkSpaceEngine.IMenuItem item in itemLst)
                    {
                        menuExtand.RemoveItem(item);
                    }
                }
                #endregion
                #region RasterLayer
                //RasterLayer
                menuExtand = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.RasterLayer));
                if (menuExtand != null)
                {
                    foreach (RalteTec.WorkSpaceEngine.IMenuItem item in itemLst)
                    {
                        menuExtand.RemoveItem(item);
                    }
                }
                #endregion
                #region RasCatalogLayer
                //RasCatalogLayer
                menuExtand = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.RasCatalogLayer));
                if (menuExtand != null)
                {
                    foreach (RalteTec.WorkSpaceEngine.IMenuItem item in itemLst)
                    {
                        menuExtand.RemoveItem(item);
                    }
                }
                #endregion
                #region ObjectLayer
                //ObjectLayer
                menuExtand = workSpace.GetMenuExtand(typeof(RalteTec.GeoMap.ObjectLayer));
                if (menuExtand != null)
                {
                    foreach (RalteTec.WorkSpaceEngine.IMenuItem item in itemLst)
                    {
                        menuExtand.RemoveItem(item);
                    }
                }
                #endregion
                #region Scene
                //Scene
                menuExtand = workSpace.GetMenuExtand(typeof(RalteTec.Scene3D.Scene));
                if (menuExtand != null)
                {
                    foreach (RalteTec.WorkSpaceEngine.IMenuItem item in itemLst)
                    {
                        menuExtand.RemoveItem(item);
                    }
                }
                #endregion
                #region Vector3DLayer
                //Vector3DLayer
                menuExtand = workSpace.GetMenuExtand(typeof(RalteTec.Scene3D.Vector3DLayer));
                if (menuExtand != null)
                {
                    foreach (RalteTec.WorkSpaceEngine.IMenuItem item in itemLst)
                    {
                        menuExtand.RemoveItem(item);
                    }
                }
                #endregion
                #region ModelLayer
                //ModelLayer
                menuExtand = workSpace.GetMenuExtand(typeof(RalteTec.Scene3D.ModelLayer));
                if (menuExtand != null)
                {
                    foreach (RalteTec.WorkSpaceEngine.IMenuItem item in itemLst)
                    {
                        menuExtand.RemoveItem(item);
                    }
                }
                #endregion
                // Emptying the list keeps a later InitMenuItems from adding duplicates to what a
                // following UnInitMenuItems removes.
                itemLst.Clear();
            }
        }
        #endregion

        #region IConnect Members

        /// <summary>
        /// Order matters: app is set before InitMenuItems because LegendSubItem receives it, and
        /// s_App is set before anything can log through SetKeyValue. The tree handlers are attached
        /// after the menus are in place.
        /// </summary>
        public void OnConnection(RalteTec.PluginEngine.IApplication hook)
        {
            this.app = hook;

            s_App = hook;
            InitMenuItems(hook.WorkSpaceEngine);
            // Both handlers are removed in OnDisconnection with equal delegates; a second
            // OnConnection without a disconnect would attach each handler twice.
            RalteTec.WorkSpace.WorkSpacePanel.FocusedNodeChanged += new EventHandler<RalteTec.Desktop.UI.Controls.WorkSpaceTree.ItemEventArgs>(WorkSpacePanel_FocusedNodeChanged);
            RalteTec.WorkSpace.WorkSpacePanel.MenuItemOnClickEvent += new RalteTec.WorkSpaceEngine.MenuItemOnClickHandler(WorkSpacePanel_MenuItemOnClickEvent);

            // Accepts only "0", "1" or "2"; a missing or any other value is replaced with "1" in
            // the configuration file (AppSettings is read-only at run time).
            string mapdocOption = ConfigurationManager.AppSettings["InitDocumentOption"];
            switch (mapdocOption)
            {
                case "0":
                case "1":
                case "2":
                    break;
                default :
                   // Removing the key before adding it replaces a bad value instead of creating a
                   // second entry with the same key.
                   Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                   config.AppSettings.Settings.Remove("InitDocumentOption");
                   config.AppSettings.Settings.Add("InitDocumentOption", "1");
                   // Modified mode writes only the changed settings back to the executable's
                   // configuration file.
                   config.Save(ConfigurationSaveMode.Modified);
                   // Without this refresh, ConfigurationManager.AppSettings would keep returning
                   // the cached old value for the rest of the run.
                   ConfigurationManager.RefreshSection("appSettings");
                    break;
            }
        }

        /// <summary>
        /// The event handlers attached in OnConnection are detached here and the menu items
        /// are removed.
        /// </summary>
        public void OnDisconnection()
        {
            // A new delegate for the same method and target compares equal to the one added in
            // OnConnection, so -= removes that subscription.
            RalteTec.WorkSpace.WorkSpacePanel.FocusedNodeChanged -= new EventHandler<RalteTec.Desktop.UI.Controls.WorkSpaceTree.ItemEventArgs>(WorkSpacePanel_FocusedNodeChanged);
            RalteTec.WorkSpace.WorkSpacePanel.MenuItemOnClickEvent -= new RalteTec.WorkSpaceEngine.MenuItemOnClickHandler(WorkSpacePanel_MenuItemOnClickEvent);
            // app is null when OnConnection never ran, and then no menu items exist to remove.
            if (app != null)
            {
                UnInitMenuItems(app.WorkSpaceEngine);
            }
        }

        /// <summary>
        /// 主程序对象
        /// </summary>
        public static IApplication App
        {
            // Null until an instance's OnConnection runs; after that it holds the most recently
            // connected host.
            get { return s_App; }
        }

        /// <summary>
        /// Writes an info entry to the host's "OutPut" logger, passing context as the format and
        /// key as its argument; before any connection App is null and nothing is logged.
        /// </summary>
        public static void SetKeyValue(string key, string context)
        {
            if (App != null)
            {
                IAppLog log = App.AppLogManager.GetLogger("OutPut");
                log.InfoFormat(context, key);
            }
        }

        /// <summary>
        /// 格式化时间
        /// </summary>
        /// <param name="ts"></param>
        /// <returns></returns>
        public static string FormatTime(TimeSpan ts)
        {
            // Builds the text from milliseconds upward and prepends each non-zero component with
            // its unit resource, so the result reads from the largest unit down. For 1 day, 2
            // hours, 0 minutes, 5 seconds and 0 ms it gives "1"+Day+"2"+Hour+"5"+Second;
            // TimeSpan.Zero gives an empty string. Each part is the TimeSpan component, so days
            // are never folded into hours.
            string strTime = "";
            // A negative span has negative components, and they are written with their minus
            // signs.
            if (ts.Milliseconds != 0)
            {
                strTime = ts.Milliseconds + Properties.Resources.String_Millisecond + strTime;
            }
            if (ts.Seconds != 0)
            {
                strTime = ts.Seconds + Properties.Resources.String_Second + strTime;
            }
            if (ts.Minutes != 0)
            {
                strTime = ts.Minutes + Properties.Resources.String_Minutes + strTime;
            }
            if (ts.Hours != 0)
            {
                strTime = ts.Hours + Properties.Resources.String_Hour + strTime;
            }
            if (ts.Days != 0)
            {
                strTime = ts.Days + Properties.Resources.String_Day + strTime;
            }
            return strTime;
        }

        #endregion
    }

    #region 专题菜单项

    /// <summary>
    /// 专题菜单管理项
    /// </summary>
    internal class ThemeManager : RalteTec.WorkSpaceEngine.ISubItem
    {
        /// <summary>
        /// Builds the fixed children CreateTheme, ImportTheme and ExportTheme in menu order; field
        /// initializers run before the constructor body, so items already exists here although it
        /// is declared below.
        /// </summary>
        public ThemeManager()
        {
            RalteTec.WorkSpaceEngine.IMenuItem createTheme = new CreateTheme();
            items.Add(createTheme);
            createTheme = new ImportTheme();
            items.Add(createTheme);
            createTheme = new ExportTheme();
            items.Add(createTheme);
        }
        #region ISubItem 成员
        /// <summary>
        /// Workspace from OnCreate, also handed to every child so their click handlers can reach
        /// it.
        /// </summary>
        private  RalteTec.WorkSpaceEngine.IWorkSpace _ws = null;
        private List<RalteTec.WorkSpaceEngine.IMenuItem> items = new List<RalteTec.WorkSpaceEngine.IMenuItem>();
        /// <summary>
        /// Returns a fresh array each call, so callers cannot alter the child list through it.
        /// </summary>
        public RalteTec.WorkSpaceEngine.IMenuItem[] Items
        {
            get { return items.ToArray(); ; }
        }

        #endregion

        #region IMenuItem 成员

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_ThemeManager_16;
            }
        }

        public string Caption
        {
            get { return Properties.Resources.String_Theme; }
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

        /// <summary>
        /// Passes the workspace down to the children, which otherwise keep a null workspace because
        /// the constructor creates them without one.
        /// </summary>
        public void OnCreate(RalteTec.WorkSpaceEngine.IWorkSpace ws)
        {
            _ws = ws;
            foreach (RalteTec.WorkSpaceEngine.IMenuItem item in items)
            {
                item.OnCreate(_ws);
            }
        }

        #endregion
    }
    /// <summary>
    /// 创建专题菜单项
    /// </summary>
    internal class CreateTheme : RalteTec.WorkSpaceEngine.ISingleMenuItem
    {
        /// <summary>
        /// Only ever assigned null, so Bitmap returns null and the entry has no icon.
        /// </summary>
        private System.Drawing.Bitmap bitmap;
        private  RalteTec.WorkSpaceEngine.IWorkSpace _ws = null;
        public CreateTheme()
        {
            bitmap = null;
        }

        #region IMenuItem 成员

        public bool BeginGroup
        {
            get { return true; }
        }

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return bitmap;
            }
        }

        public string Caption
        {
            get { return Properties.Resources.String_CreateTheme + "(&T)"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public bool Visible
        {
            get { return true; }
        }

        /// <summary>
        /// Only MapLayer and Vector3DLayer items open the dialog; a null item returns at once and
        /// other kinds do nothing.
        /// </summary>
        public void OnClick(RalteTec.GeoMap.DocumentItem item)
        {
            if (item == null)
            {
                return;
            }

            if (item is RalteTec.GeoMap.MapLayer || item is RalteTec.Scene3D.Vector3DLayer)
            {
                // Stays null when OnCreate has not supplied a workspace; otherwise it is the
                // control for the Map found above the item.
                RalteTec.GISControl.MapControl mapControl = null; 
                if (null != _ws)
                {
                    mapControl = _ws.GetMapControl(GetMap(item));
                }

                // using disposes the dialog once it closes, whatever result it returned.
                using (CreateThemes themeInstance = new CreateThemes(item, mapControl))
                {
                    // On OK the new theme is appended under the matching layer node, 2D or 3D; a
                    // null CreatedTheme or CreatedTheme3D means nothing is added.
                    if (System.Windows.Forms.DialogResult.OK == themeInstance.ShowDialog())
                    {
                        if (item is RalteTec.GeoMap.MapLayer && themeInstance.CreatedTheme != null)
                        {
                            RalteTec.WorkSpace.WorkSpacePanel.Tree.AppendTheme(item as RalteTec.GeoMap.MapLayer, themeInstance.CreatedTheme);
                        }
                        else if (item is RalteTec.Scene3D.Vector3DLayer && themeInstance.CreatedTheme3D != null)
                        {
                            RalteTec.WorkSpace.WorkSpacePanel.Tree.Append3DTheme(item as RalteTec.Scene3D.Vector3DLayer, themeInstance.CreatedTheme3D);
                        }
                    }
                }
            }
        }

        public void OnCreate(RalteTec.WorkSpaceEngine.IWorkSpace ws)
        {
            _ws = ws;
        }

        #endregion

        /// <summary>
        /// 获取项所属的地图
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private RalteTec.GeoMap.Map GetMap(RalteTec.GeoMap.DocumentItem item)
        {
            // Walks from the item itself up the Parent chain and returns the first Map found, so a
            // Map passed in returns itself; with no Map ancestor the loop ends at a null parent
            // and null is returned.
            RalteTec.GeoMap.Map map = null;

            for (RalteTec.GeoMap.DocumentItem docItem = item; docItem != null; docItem = docItem.Parent)
            {
                if (docItem is RalteTec.GeoMap.Map)
                {
                    map = docItem as RalteTec.GeoMap.Map;
                    break;
                }
            }

            return map;
        }
    }

    /// <summary>
    /// 导入专题菜单项
    /// </summary>
    internal class ImportTheme : RalteTec.WorkSpaceEngine.ISingleMenuItem
    {
        private System.Drawing.Bitmap bitmap;
        private  RalteTec.WorkSpaceEngine.IWorkSpace _ws = null;
        public ImportTheme()
        {
            bitmap = null;
        }

        #region ISingleMenuItem 成员

        public bool BeginGroup
        {
            get { return true; }
        }

        public System.Drawing.Bitmap Bitmap
        {
            get { return bitmap; }
        }

        public string Caption
        {
            get { return Properties.Resources.String_ImportTheme; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public bool Visible
        {
            get { return true; }
        }

        public void OnClick(RalteTec.GeoMap.DocumentItem item)
        {
            // Offers an XML file picker and hands the whole file text to the tree's 2D or 3D theme
            // import, chosen by layer kind; other items and a cancelled dialog do nothing.
            if (item is RalteTec.GeoMap.MapLayer)
            {
                System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                dialog.Filter = "Xml Files|*.xml|All Files|*.*||";
                if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog())
                {
                    // ReadAllText loads the full file before the import runs, and a read error is
                    // thrown to the caller.
                    RalteTec.WorkSpace.WorkSpacePanel.Tree.ImportTheme(item as RalteTec.GeoMap.MapLayer, System.IO.File.ReadAllText(dialog.FileName));
                }
            }

            else if (item is RalteTec.Scene3D.Vector3DLayer)
            {
                System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                dialog.Filter = "Xml Files|*.xml|All Files|*.*||";
                if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog())
                {
                    RalteTec.WorkSpace.WorkSpacePanel.Tree.Import3DTheme(item as RalteTec.Scene3D.Vector3DLayer, System.IO.File.ReadAllText(dialog.FileName));
                }
            }
        }

        public void OnCreate(RalteTec.WorkSpaceEngine.IWorkSpace ws)
        {
            _ws = ws;
        }

        #endregion
    }
    /// <summary>
    /// 导出专题菜单项
    /// </summary>
    internal class ExportTheme : RalteTec.WorkSpaceEngine.ISingleMenuItem
    {
        private System.Drawing.Bitmap bitmap;
        private  RalteTec.WorkSpaceEngine.IWorkSpace _ws = null;
        public ExportTheme()
        {
            bitmap = null;
        }

        #region ISingleMenuItem 成员

        public bool BeginGroup
        {
            get { return false; }
        }

        public System.Drawing.Bitmap Bitmap
        {
            get { return bitmap; }
        }

        public string Caption
        {
            get { return Properties.Resources.String_ExportTheme; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public bool Visible
        {
            get { return true; }
        }

        public void OnClick(RalteTec.GeoMap.DocumentItem item)
        {
            // The themes collection is fetched before the dialog opens, but the XML is produced
            // only after the user confirms a path.
            if (item is RalteTec.GeoMap.MapLayer)
            {
                RalteTec.GeoMap.MapLayer layer = item as RalteTec.GeoMap.MapLayer;
                RalteTec.GeoMap.Themes themes = layer.Themes;
                System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
                dialog.Filter = "Xml Files|*.xml|All Files|*.*||";
                if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog())
                {
                    string strXml = themes.Export();
                    // WriteAllText replaces any existing file at the chosen path.
                    System.IO.File.WriteAllText(dialog.FileName, strXml);
                }
            }

            else if (item is RalteTec.Scene3D.Vector3DLayer)
            {
                RalteTec.Scene3D.Vector3DLayer layer = item as RalteTec.Scene3D.Vector3DLayer;
                // 3D layers export through Get3DThemes and ToXML rather than the 2D Themes.Export.
                RalteTec.Scene3D.Themes3D themes3d = layer.Get3DThemes();
                System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
                dialog.Filter = "Xml Files|*.xml|All Files|*.*||";
                if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog())
                {
                    string strXml = themes3d.ToXML();
                    System.IO.File.WriteAllText(dialog.FileName, strXml);
                }
            }
        }

        public void OnCreate(RalteTec.WorkSpaceEngine.IWorkSpace ws)
        {
            _ws = ws;
        }

        #endregion
    }

    #endregion

    #region 属性表菜单项
    /// <summary>
    /// 浏览属性菜单项
    /// </summary>
    internal class LookRecords : RalteTec.WorkSpaceEngine.ISingleMenuItem
    {
        /// <summary>
        /// Workspace from OnCreate. InitPlugin inserts a separate instance of this entry into the
        /// VectorLayer, ObjectLayer, Vector3DLayer and ModelLayer menus.
        /// </summary>
        private  RalteTec.WorkSpaceEngine.IWorkSpace _ws = null;
        #region ISingleMenuItem 成员

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_LookUpAttribute_16;
            }
        }

        public string Caption
        {
            // The "&L" marks L as the menu access key, like "&B" and "&T" in the other captions.
            get { return Properties.Resources.String_BrowseAttribute + "(&L)"; }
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
            get { return true; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool BeginGroup
        {
            get { return false; }
        }

        public void OnCreate(RalteTec.WorkSpaceEngine.IWorkSpace ws)
        {
            _ws = ws;
        }
        #endregion
    }

    #endregion

    #region 图层编辑菜单项

    /// <summary>
    /// 图层编辑菜单项
    /// </summary>
    internal class LayerEditSubItem : RalteTec.WorkSpaceEngine.ISubItem
    {
        private List<RalteTec.WorkSpaceEngine.IMenuItem> items = new List<RalteTec.WorkSpaceEngine.IMenuItem>();
        /// <summary>
        /// Children are added as SeparaFeatureByLayerNoItem then TurnOnOffLayerItem, which is their
        /// order in the submenu.
        /// </summary>
        public LayerEditSubItem()
        {
            items.Add(new SeparaFeatureByLayerNoItem());
            items.Add(new TurnOnOffLayerItem());
        }

        #region ISubItem 成员

        public RalteTec.WorkSpaceEngine.IMenuItem[] Items
        {
            get { return items.ToArray(); }
        }

        #endregion

        #region IMenuItem 成员

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return null;
            }
        }

        public string Caption
        {
            get { return Properties.Resources.String_LayerEdit; }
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

        /// <summary>
        /// Forwards the workspace to both children without keeping a copy itself.
        /// </summary>
        public void OnCreate(RalteTec.WorkSpaceEngine.IWorkSpace ws)
        {
            foreach (RalteTec.WorkSpaceEngine.IMenuItem item in items)
            {
                item.OnCreate(ws);
            }
        }

        #endregion
    }

    /// <summary>
    /// 分割要素类菜单项
    /// </summary>
    internal class SeparaFeatureByLayerNoItem : RalteTec.WorkSpaceEngine.ISingleMenuItem
    {
        private  RalteTec.WorkSpaceEngine.IWorkSpace _ws = null;
        #region ISingleMenuItem 成员

        /// <summary>
        /// The as cast yields null for anything but a VectorLayer, and that value is passed to the
        /// dialog as is; InitPlugin inserts the parent submenu only on the VectorLayer menu.
        /// </summary>
        public void OnClick(RalteTec.GeoMap.DocumentItem item)
        {
            RalteTec.GeoMap.VectorLayer vecLayer = item as RalteTec.GeoMap.VectorLayer;
            SeparaFeatureByLayerno seleway = new SeparaFeatureByLayerno(vecLayer);
            seleway.ShowDialog();
        }

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_SeparaFeatureByLayerNoItem_16;
            }
        }

        public string Caption
        {
            get { return Properties.Resources.String_SeparaFeature; }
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

        public void OnCreate(RalteTec.WorkSpaceEngine.IWorkSpace ws)
        {
            _ws = ws;
        }
        #endregion
    }

    /// <summary>
    /// 指定图层菜单项
    /// </summary>
    internal class TurnOnOffLayerItem : RalteTec.WorkSpaceEngine.ISingleMenuItem
    {
        private  RalteTec.WorkSpaceEngine.IWorkSpace _ws = null;
        #region ISingleMenuItem 成员

        /// <summary>
        /// Same pattern as the separating item: the clicked item, cast to VectorLayer, opens
        /// CustomTurnOnOfflayer modally.
        /// </summary>
        public void OnClick(RalteTec.GeoMap.DocumentItem item)
        {
            RalteTec.GeoMap.VectorLayer vecLayer = item as RalteTec.GeoMap.VectorLayer;
            CustomTurnOnOfflayer seleway = new CustomTurnOnOfflayer(vecLayer);
            seleway.ShowDialog();
        }

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_TurnOnOffLayerItem_16;
            }
        }

        public string Caption
        {
            get { return Properties.Resources.String_TurnOnOffLayer; }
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
            get { return false; }
        }

        public void OnCreate(RalteTec.WorkSpaceEngine.IWorkSpace ws)
        {
            _ws = ws;
        }
        #endregion
    }

    #endregion

    /// <summary>
    /// 修改矢量图层菜单项
    /// </summary>
    internal class ModifyPrmByPrm : RalteTec.WorkSpaceEngine.ISingleMenuItem
    {
        /// <summary>
        /// Clicks are handled outside this class: InitPlugin's MenuItemOnClickEvent handler matches
        /// its full type name and opens UMParamByParam for a VectorLayer or ModelLayer.
        /// </summary>
        private  RalteTec.WorkSpaceEngine.IWorkSpace _ws = null;

        #region IMenuItem 成员

        public bool BeginGroup
        {
            get { return false; }
        }

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return null;
            }
        }

        public string Caption
        {
            get { return Properties.Resources.String_ModifyParamByP; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public bool Visible
        {
            get { return true; }
        }

        public void OnCreate(RalteTec.WorkSpaceEngine.IWorkSpace ws)
        {
            _ws = ws;
        }

        #endregion
    }

    /// <summary>
    /// A click carrying this class's full type name is routed by InitPlugin to UMParamByAttr for a
    /// VectorLayer or ModelLayer.
    /// </summary>
    internal class ModifyPrmByAtt : RalteTec.WorkSpaceEngine.ISingleMenuItem
    {
        private  RalteTec.WorkSpaceEngine.IWorkSpace _ws = null;

        #region IMenuItem 成员

        public bool BeginGroup
        {
            get { return false; }
        }

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return null;
            }
        }

        public string Caption
        {
            get { return Properties.Resources.String_ModifyParamByA; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public bool Visible
        {
            get { return true; }
        }

        public void OnCreate(RalteTec.WorkSpaceEngine.IWorkSpace ws)
        {
            _ws = ws;
        }

        #endregion
    }

    /// <summary>
    /// Routed by full type name in InitPlugin to UMAttrByParam, for vector or model layers only.
    /// </summary>
    internal class ModifyAttByPrm : RalteTec.WorkSpaceEngine.ISingleMenuItem
    {
        private  RalteTec.WorkSpaceEngine.IWorkSpace _ws = null;

        #region IMenuItem 成员

        /// <summary>
        /// The only one of these four type-name-routed classes whose BeginGroup returns true.
        /// </summary>
        public bool BeginGroup
        {
            get { return true; }
        }

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return null;
            }
        }

        public string Caption
        {
            get { return Properties.Resources.String_ModifyAttrByP; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public bool Visible
        {
            get { return true; }
        }

        public void OnCreate(RalteTec.WorkSpaceEngine.IWorkSpace ws)
        {
            _ws = ws;
        }

        #endregion
    }

    /// <summary>
    /// Routed by full type name in InitPlugin to UMAttrByAttr, for vector or model layers only.
    /// </summary>
    internal class ModifyAttByAtt : RalteTec.WorkSpaceEngine.ISingleMenuItem
    {
        private  RalteTec.WorkSpaceEngine.IWorkSpace _ws = null;

        #region IMenuItem 成员

        public bool BeginGroup
        {
            get { return false; }
        }

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return null;
            }
        }

        public string Caption
        {
            get { return Properties.Resources.String_ModifyAttrByA; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public bool Visible
        {
            get { return true; }
        }

        public void OnCreate(RalteTec.WorkSpaceEngine.IWorkSpace ws)
        {
            _ws = ws;
        }

        #endregion
    }
}
