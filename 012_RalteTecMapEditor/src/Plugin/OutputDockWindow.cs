/*
 * Plugin for a bottom-docked output panel that shows keyed text in an OutputUserControl. OnCreate
 * sends messages from the "OutPut" logger into the control and subscribes to the
 * application-loaded, view-changed and view-closing events. Those events hook the current map
 * control's PreRefresh and PostRefresh, or unhook them, so each map redraw writes a start line and
 * an end line with its duration. The map control hooked last is kept in mapControl, so closing a
 * view unhooks only that control. Clear and SetString bring the panel to the front before writing;
 * AddString does so only when asked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 输出面板
    /// </summary>
    public class OutputDockWindow : IDockWindow, IPlugin
    {
        private IApplication app;
        /// <summary>
        /// Set by the pre-refresh handler and read by the post-refresh handler to time one redraw.
        /// </summary>
        private DateTime dtBegin;
        private DateTime dtEnd;
        /// <summary>
        /// The map control from the latest AddLister call, possibly null. RemoveLister compares
        /// against it.
        /// </summary>
        private MapControl mapControl;
        private OutputUserControl outputUserControl;

        #region 属性


        public Bitmap Bitmap
        {
            get { return Properties.Resources.Png_Output_16; }
        }

        public bool InitCreate
        {
            get { return false; }//不初始化创建
        }

        public string Caption
        {
            get { return Properties.Resources.String_Output; }
        }

        public System.Windows.Forms.Control ChildHWND
        {
            get { return this.outputUserControl; }
        }

        public RalteTec.PluginEngine.DockingStyle DefaultDock
        {
            get { return RalteTec.PluginEngine.DockingStyle.Bottom; }
        }

        public string Name
        {
            // Object.ToString returns the full type name. The static Clear and SetString helpers
            // pass that same string to DockWindows.TryGetValue.
            get { return this.ToString(); }
        }

        #endregion

        #region 派生方法

        public void OnActive(bool isActive)
        {
        }

        public void OnCreate(IApplication hook)
        {
            this.app = hook;

            //连接输出面板的事件
            var log = hook.AppLogManager.GetLogger("OutPut");
            // Messages logged through the "OutPut" logger are shown in this panel; the format is
            // the content and arg0 its key (InitPlugin.SetKeyValue).
            log.InfoFormatEvent1 += new InfoFormatHandler1(log_InfoFormatEvent1);

            outputUserControl = new OutputUserControl();

            //添加地图窗口的事件关联
            //当插件加载完后,再监听地图窗口
            app.ApplicationLoadedEvent += new ApplicationLoadedHandler(app_ApplicationLoadedEvent);
            //当文档切换后,重新连接数据视图,切换后更新监听地图窗口（此响应优先于应用程序加载完成的事件的响应）。
            app.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
            //当文档关闭时，移除监听
            app.PluginContainer.ContentsViewClosingEvent += new ContentsViewClosingHandler(PluginContainer_ContentsViewClosingEvent);
            // Hooks the map control right away, in case one already exists at creation. The load
            // and view-change events repeat this later.
            AddLister();
        }

        void log_InfoFormatEvent1(string format, object arg0)
        {
            this.outputUserControl.SetString(arg0 as string, format);
        }

        public void OnDestroy()
        {


        }

        void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            AddLister();
        }


        /// <summary>
        /// 视图后刷新事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mc_PostRefresh(object sender, EventArgs e)
        {
            // Duration keeps the span non-negative. Example: begin 10:00:00.000 and end
            // 10:00:01.250 give 1.25 seconds, which is passed to InitPlugin.FormatTime.
            this.dtEnd = DateTime.Now;
            TimeSpan begin = new TimeSpan(this.dtBegin.Ticks);
            TimeSpan end = new TimeSpan(this.dtEnd.Ticks);
            TimeSpan span1 = end.Subtract(begin).Duration();
            string time = InitPlugin.FormatTime(span1);
            // Passing false appends the line without activating the panel, so redraws do not bring
            // the output window to the front.
            this.AddString(Properties.Resources.String_MapView, "[" + Properties.Resources.String_Refresh + "]:" + this.dtBegin.ToString()
                + ":" + Properties.Resources.String_FinishRefresh + time + "\r\n", false);
        }
        /// <summary>
        /// 视图前刷新事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mc_PreRefresh(object sender, EventArgs e)
        {
            this.dtBegin = DateTime.Now;
            this.AddString(Properties.Resources.String_MapView, "[" + Properties.Resources.String_Refresh + "]:" + this.dtBegin.ToString()
                + ":" + Properties.Resources.String_BeginRefresh + "\r\n", false);
        }
        /// <summary>
        /// 移除事件
        /// </summary>
        /// <param name="contentsView"></param>
        /// <param name="args"></param>
        void PluginContainer_ContentsViewClosingEvent(IContentsView contentsView, ContentsViewClosingEventArgs args)
        {
            RemoveLister();
        }
        /// <summary>
        /// 添加地图窗口的事件关联
        /// </summary>
        void app_ApplicationLoadedEvent()
        {
            AddLister();
        }
        /// <summary>
        /// 添加视图刷新的事件关联
        /// </summary>
        private void AddLister()
        {
            MapControl mc = CommMethods.GetMapControl(this.app);
            if (mc != null)
            {
                // Unsubscribing before subscribing keeps a single subscription of each handler
                // under standard event semantics. This matters because AddLister runs at creation,
                // after loading and on every view change, often for the same control.
                mc.PreRefresh -= new MapControl.PreRefreshEventHandle(mc_PreRefresh);
                mc.PostRefresh -= new MapControl.PostRefreshEventHandle(mc_PostRefresh);
                mc.PreRefresh += new MapControl.PreRefreshEventHandle(mc_PreRefresh);
                mc.PostRefresh += new MapControl.PostRefreshEventHandle(mc_PostRefresh);
            }
            // Stored even when null. After switching to a view with no map control, RemoveLister
            // then has nothing to unhook.
            this.mapControl = mc;
        }
        /// <summary>
        /// 移除视图刷新的事件关联
        /// </summary>
        private void RemoveLister()
        {
            MapControl mc = CommMethods.GetMapControl(this.app);
            if (mc != null)
            {
                // Unhooks only when the map control found now has the same window handle as the
                // recorded one. Otherwise the subscription and the record stay as they are.
                if (this.mapControl != null && this.mapControl.Handle == mc.Handle)
                {
                    mc.PreRefresh -= new MapControl.PreRefreshEventHandle(mc_PreRefresh);
                    mc.PostRefresh -= new MapControl.PostRefreshEventHandle(mc_PostRefresh);
                    this.mapControl = null;
                }
            }
        }



        #endregion

        #region 公共方法

        public void Clear(bool bAll)
        {
            // Activates the panel first. The user control then decides what bAll clears.
            this.ActiveControl();
            this.outputUserControl.Clear(bAll);
        }

        public void Clear(string key)
        {
            this.ActiveControl();
            this.outputUserControl.Clear(key);
        }

        /// <summary>
        /// 设置要显示的内容
        /// </summary>
        /// <param name="srcKey">关键字</param>
        /// <param name="content">要显示的内容</param>
        public void SetString(String srcKey, String content)
        {
            this.ActiveControl();
            this.outputUserControl.SetString(srcKey, content);
        }
        /// <summary>
        /// 附加内容
        /// </summary>
        /// <param name="srcKey">关键字</param>
        /// <param name="content">内容</param>
        public void AddString(String srcKey, String content, bool bActiveView)
        {
            // Only callers that pass true bring the panel forward. The redraw handlers pass false.
            if (bActiveView)
            {
                this.ActiveControl();
            }
            this.outputUserControl.AddString(srcKey, content);
        }


        #region 静态方法


        /// <summary>
        /// 清空并置活动
        /// </summary>
        /// <param name="app"></param>
        /// <param name="srcKey"></param>
        public static void Clear(IApplication app, string srcKey)
        {
            if (app != null)
            {
                IDockWindow dockWindow = null;
                // Uses the full type name as the key. If the lookup finds nothing or finds another
                // type, dock is null and nothing is cleared.
                app.PluginContainer.DockWindows.TryGetValue(typeof(OutputDockWindow).ToString(), out dockWindow);
                OutputDockWindow dock = dockWindow as OutputDockWindow;
                if (dock != null)
                {
                    dock.Clear(srcKey);
                }
            }
        }

        /// <summary>
        /// 指定键的位置下添加文本并置活动
        /// </summary>
        /// <param name="app"></param>
        /// <param name="srcKey"></param>
        /// <param name="context"></param>
        public static void SetString(IApplication app, string srcKey, string context)
        {
            if (app != null)
            {
                IDockWindow dockWindow = null;
                // Same lookup as Clear. When no OutputDockWindow is registered, the text is
                // dropped silently.
                app.PluginContainer.DockWindows.TryGetValue(typeof(OutputDockWindow).ToString(), out dockWindow);
                OutputDockWindow dock = dockWindow as OutputDockWindow;
                if (dock != null)
                {
                    dock.SetString(srcKey, context);
                }
            }
        }

        #endregion
        #endregion

        internal void ActiveControl()
        {
            // Activation is skipped until OnCreate has set app.
            if (this.app != null)
            {
                this.app.PluginContainer.ActiveDockWindow(this);
            }
        }

    }
}
