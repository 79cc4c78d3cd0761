/*
 * Supplies the font-name drop-down for data editing. Each instance fills its items with the font
 * names of a system library and registers itself in a static list. Once created, it follows view
 * and state changes: when a map view with a map control is active, it is enabled and re-synced
 * with the graphics data's system library. A user choice goes to DataEditManager.RefreshFontName,
 * while the static SetFont pushes a name from outside into every registered bar. A static flag set
 * around those programmatic updates keeps them from being sent back to the manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 字体下拉类型
    /// </summary>
    public class GDFontBar : IEditCombobox
    {
        /// <summary>
        /// Static, so it is shared by every instance; it is true only while UpdateFontBar sets the
        /// combo text, and EditValueChanged checks it to skip forwarding that change.
        /// </summary>
        private static bool bUpdateText = false;
        private static IApplication app = null;
        private object value;//当前字体名
        /// <summary>
        /// Identifies the system library the items were loaded from; UpdateFontBar compares against
        /// it to decide whether the list must be rebuilt.
        /// </summary>
        private Guid _Guid;//图库及系统库的GUID
        /// <summary>
        /// Every constructed bar adds itself here; SetFont walks this list, and an instance leaves
        /// it only when its own plugin is unloaded.
        /// </summary>
        private static List<GDFontBar> _list = new List<GDFontBar>();//插件列表
        private List<ComboBoxItem> items = new List<ComboBoxItem>();//列表框

        public GDFontBar()
        {
            #region 初始化
            _Guid = CommMethods.GetDefaultLibGuid();//图库及系统库的GUID
            SystemLibrarys syslibs = SystemLibrarys.GetSystemLibrarys();
            if (syslibs != null)
            {
                // Loads from the library returned for an empty GUID; when it exists, its own GUID
                // replaces the default one set above.
                SystemLibrary syslib = syslibs.GetSystemLibrary(Guid.Empty);
                if (syslib != null)
                {
                    _Guid = syslib.Guid;
                    FontLibrary font = syslib.GetFontLibrary();
                    if (font != null)
                    {
                        int count = font.Count;
                        for (int i = 0; i < count; i++)
                        {
                            Font f = font.GetFont(i);
                            if (f == null)
                            {
                                continue;
                            }
                            // The font name is both the shown text and the value; fonts the
                            // library returns as null are skipped.
                            ComboBoxItem item = new ComboBoxItem(f.Name, f.Name);
                            items.Add(item);
                        }
                        // The names are already held in items, so the library objects can be
                        // released before the constructor ends.
                        font.Dispose();
                    }
                    syslib.Dispose();
                }
                syslibs.Dispose();
            }
            if (items.Count > 0)
            {
                // Selects the first font as the starting value; with an empty library, value stays
                // null.
                value = items[0].value;
            }
            #endregion
            _list.Add(this);
        }

        #region 自定义成员

        public string Caption
        {
            get { return ""; }
        }

        public string Category
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_DataEdit; }
        }

        public int DropDownRows
        {
            get { return 9; }
        }

        public bool Editable
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public bool IsDropDown
        {
            get { return true; }
        }

        public ComboBoxItem[] Items
        {
            get
            {
                return items.ToArray();
            }
        }

        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_Font; }
        }

        public string Name
        {
            get { return ""; }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_AnnFont; }
        }

        public object Value
        {
            get
            {
                // Returns a fixed initial text rather than the value field, which tracks the
                // current selection separately.
                return "宋体";
            }
        }

        public int Width
        {
            get { return 98; }
        }

        /// <summary>
        /// 字体改变
        /// </summary>
        /// <param name="value">字体名</param>
        public void EditValueChanged(object value)
        {
            // Stored even during a programmatic update, so later state re-syncs reuse the latest
            // name.
            this.value = value;
            if (!bUpdateText)
            {
                DataEditManager mgr = DataEditManager.GetDataEditManager(app);
                // A value that is not a string reaches the manager as null.
                mgr.RefreshFontName(this.value as string);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="hook">MapGis应用程序</param>
        public void OnCreate(IApplication hook)
        {
            app = hook;
            hook.ApplicationLoadedEvent += new ApplicationLoadedHandler(hook_ApplicationLoadedEvent);
            hook.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
            // State changes, view switches and application load all end in
            // StateManager_StateChangedEvent, so enablement and the font list are re-evaluated
            // from each.
            app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            app.PluginContainer.PluginUnLoadedEvent += new PluginUnLoadedHandler(PluginContainer_PluginUnLoadedEvent);

        }

        /// <summary>
        /// 插件释放
        /// </summary>
        /// <param name="plugin">插件</param>
        void PluginContainer_PluginUnLoadedEvent(IPlugin plugin)
        {
            // Every bar receives this event, so the reference comparison lets only the unloaded
            // bar remove itself from the static list.
            if (this == plugin)
            {
                _list.Remove(this);
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="sender"></param>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enable = false;
            if (app.ActiveContentsView is IMapContentsView &&
                (app.ActiveContentsView as IMapContentsView).MapControl != null)
            {
                enable = true;
            }
            app.PluginContainer.PluginEnable(this, enable);
            if (enable)
            {
                // Resyncs with the graphics data's system library and re-shows the current name;
                // if that library changed, the items are rebuilt.
                UpdateFontBar(CommMethods.GetGraphicsDataSystemLibGuid(app), value as string);
            }
        }

        /// <summary>
        /// 视图改变
        /// </summary>
        /// <param name="contentsView">当前</param>
        /// <param name="oldContentsView">老的</param>
        void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            StateManager_StateChangedEvent(null, null);
        }

        /// <summary>
        /// 应用程序加载
        /// </summary>
        void hook_ApplicationLoadedEvent()
        {
            StateManager_StateChangedEvent(null, null);
        }
        #endregion

        /// <summary>
        /// 全局刷新
        /// </summary>
        /// <param name="name">字体名</param>
        public static void SetFont(string name)
        {
            // A null name, or no bar created yet, leaves all bars untouched.
            if (name != null && app != null)
            {
                Guid guid = CommMethods.GetGraphicsDataSystemLibGuid(app);
                foreach (GDFontBar fontbar in _list)
                {
                    if (fontbar != null)
                    {
                        fontbar.UpdateFontBar(guid, name);
                    }
                }
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="guid">图库与系统库的GUID</param>
        /// <param name="name">字体名</param>
        public void UpdateFontBar(Guid guid, string name)
        {
            if (name != null)
            {
                value = name;
                bUpdateText = true;
                // Rebuilds only when the library differs: a refresh with the GUID already loaded
                // just sets the text, while a new GUID reloads all items first.
                if (this._Guid != guid)
                {
                    // Assigned before ResetItems because that method reads the field to choose the
                    // library.
                    this._Guid = guid;
                    ResetItems();
                }
                app.PluginContainer.SetEditComboboxText(this, name);
                bUpdateText = false;
            }
        }

        /// <summary>
        /// 重置显示
        /// </summary>
        private void ResetItems()
        {
            if (app != null)
            {
                foreach (ComboBoxItem item in this.items)
                {
                    // Old entries are removed from the displayed combo box before the local list
                    // is cleared, so the UI and items stay in step.
                    app.PluginContainer.RemoveComboBoxItem(this, item.value);
                }
                this.items.Clear();

                SystemLibrary syslib = CommMethods.GetSystemLib(this._Guid);
                if (syslib != null)
                {
                    // The GUID the library reports replaces the requested one, so later
                    // comparisons use it.
                    this._Guid = syslib.Guid;
                    FontLibrary font = syslib.GetFontLibrary();
                    if (font != null)
                    {
                        int count = font.Count;
                        for (int i = 0; i < count; i++)
                        {
                            Font f = font.GetFont(i);
                            if (f == null)
                            {
                                continue;
                            }
                            ComboBoxItem item = new ComboBoxItem(f.Name, f.Name);
                            app.PluginContainer.AddComboBoxItem(this, item);
                            this.items.Add(item);
                        }
                        font.Dispose();
                    }
                    syslib.Dispose();
                }
            }
        }
    }
}
