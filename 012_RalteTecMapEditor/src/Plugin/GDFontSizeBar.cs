/*
 * Supplies the editable font-size drop-down for data editing. The constructor fills a fixed list
 * of sizes. OnCreate stores the application in a static field and hooks view, state and load
 * events, so the box is enabled only while a map view with a map control is active. Text the user
 * picks or types is parsed into a float and sent to DataEditManager.RefreshFontSize. The static
 * SetFontSize finds the registered instance and shows a size from outside under a static flag, so
 * that update is not sent back to the manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 字体尺寸下拉类型
    /// </summary>
    public class GDFontSizeBar : IEditCombobox
    {
        /// <summary>
        /// Static and shared by every instance; true only while UpdateFontSize sets the text, so
        /// EditValueChanged skips calling the manager then.
        /// </summary>
        private static bool bUpdateText = false;
        private static IApplication app = null;
        /// <summary>
        /// Holds the last size: the string of the first item at first, then the float sent on each
        /// change. EditValueChanged uses it as the fallback.
        /// </summary>
        private object value;
        private List<ComboBoxItem> items = new List<ComboBoxItem>();//列表框

        public GDFontSizeBar()
        {
            #region 初始化
            // Builds 32 entries: 5 to 18 in steps of 1 (14), 20 to 44 in steps of 2 (13) and 50 to
            // 90 in steps of 10 (5).
            for (int i = 5; i < 19; i++)
            {
                ComboBoxItem item = new ComboBoxItem(i.ToString(), i.ToString());
                this.items.Add(item);
            }
            for (int i = 20; i < 45; i += 2)
            {
                ComboBoxItem item = new ComboBoxItem(i.ToString(), i.ToString());
                this.items.Add(item);
            }
            for (int i = 50; i < 100; i += 10)
            {
                ComboBoxItem item = new ComboBoxItem(i.ToString(), i.ToString());
                this.items.Add(item);
            }
            if (items.Count > 0)
            {
                // Starts at the smallest size, "5".
                value = items[0].value;
            }
            #endregion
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
            get { return true; }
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
            get { return Properties.Resources.String_FontNo; }
        }

        public string Name
        {
            get { return ""; }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_AnnFontNo; }
        }

        public object Value
        {
            get
            {
                // Returns a fixed initial text; the value field tracks the current size
                // separately.
                return "30";
            }
        }

        public int Width
        {
            get { return 58; }
        }

        /// <summary>
        /// 字体尺寸改变
        /// </summary>
        /// <param name="value">字体尺寸</param>
        public void EditValueChanged(object value)
        {
            // Input of any other type is ignored and leaves the stored size as it was.
            if (value is string)
            {
                // The outer catch silently drops any failure in converting the stored size or in
                // the manager call, so such errors do not escape to the caller.
                try
                {
                    // Starts from the previous size, so text that cannot be parsed, such as "abc",
                    // re-sends the old size.
                    float f = Convert.ToSingle(this.value);
                    try
                    {
                        // For example, "12" gives 12 and replaces the fallback; a failed parse is
                        // swallowed here and keeps it.
                        f = Convert.ToSingle(value);
                    }
                    catch
                    {

                    }
                    // The size sent is stored, not the raw text, so the next fallback parse
                    // always succeeds.
                    this.value = f;
                    if (!bUpdateText)
                    {
                        DataEditManager mgr = DataEditManager.GetDataEditManager(app);
                        mgr.RefreshFontSize(f);
                    }
                }
                catch
                {
                }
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
            app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="sender"></param>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enable = false;
            if (app.ActiveContentsView is IMapContentsView && (app.ActiveContentsView as IMapContentsView).MapControl != null)
            {
                enable = true;
            }
            // Only enablement is updated; the shown size is not re-synced here.
            app.PluginContainer.PluginEnable(this, enable);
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
        /// <param name="size">字体尺寸</param>
        public static void SetFontSize(float size)
        {
            // Zero or negative sizes, or no created instance yet, are ignored.
            if (size > 0 && app != null)
            {
                IEditCombobox ed;
                // Finds the instance the container registered under this class's full type name
                // and updates only that one.
                app.PluginContainer.EditComboboxes.TryGetValue(typeof(GDFontSizeBar).ToString(), out ed);
                if (ed is GDFontSizeBar)
                {
                    (ed as GDFontSizeBar).UpdateFontSize(size);
                }
            }
        }


        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="size">字体尺寸</param>
        public void UpdateFontSize(float size)
        {
            if (size > 0)
            {
                bUpdateText = true;
                // The float is shown in its default string form, for example 12 as "12" and 10.5
                // as "10.5" under a culture that uses a dot.
                app.PluginContainer.SetEditComboboxText(this, size.ToString());
                bUpdateText = false;
            }
        }
    }
}
