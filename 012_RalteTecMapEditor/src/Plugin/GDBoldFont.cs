/*
 * Provides the toolbar toggle for bold text in data editing. OnCreate records the application both
 * per instance and in a static field. It also hooks view and state changes, so the button is
 * enabled only while a map view is active. OnClick flips the flag held by the registered
 * GDBoldFont instance, shows it as the check state and passes it to DataEditManager.RefreshBold.
 * The static RefreshInfo sets the same flag and check state without calling the manager, so
 * outside code can sync the button.
 */
using System.Drawing;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 加粗字体
    /// </summary>
    public class GDBoldFont : ICommand
    {
        private IApplication app;
        /// <summary>
        /// Bold state shown through Checked; false until the first click or RefreshInfo call.
        /// </summary>
        private bool bValue;
        /// <summary>
        /// Shared by OnClick and the static RefreshInfo; each OnCreate overwrites it, so the last
        /// created instance's application is the one used.
        /// </summary>
        private static IApplication sApp = null;

        /// <summary>
        /// 加粗字体类型
        /// </summary>
        public GDBoldFont()
        {
        }

        #region 自定义成员

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_Bold_16; }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_Bold; }
        }

        public string Category
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_DataEdit; }
        }

        public bool Checked
        {
            get { return bValue; }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_Bold; }
        }

        public string Name
        {
            get { return "BoldFont"; }
        }

        /// <summary>
        /// 数据编辑加粗字体
        /// </summary>
        public void OnClick()
        {
            if (sApp != null)
            {
                ICommand cmd;
                // Looks up the command registered under this class's full type name; that
                // instance's flag is the one toggled, which keeps OnClick and RefreshInfo working
                // on the same state.
                sApp.PluginContainer.Commands.TryGetValue(typeof(GDBoldFont).ToString(), out cmd);
                if (cmd is GDBoldFont)
                {
                    (cmd as GDBoldFont).bValue = !(cmd as GDBoldFont).bValue;
                    app.PluginContainer.SetCommandCheckState(this, (cmd as GDBoldFont).bValue);
                    DataEditManager mgr = DataEditManager.GetDataEditManager(app);
                    mgr.RefreshBold((cmd as GDBoldFont).bValue);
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
            sApp = app;
            if (app != null)
            {
                // Re-evaluates enablement on every application state change, in addition to view
                // switches.
                app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
            hook.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
        }

        /// <summary>
        /// 视图改变
        /// </summary>
        /// <param name="contentsView">当前</param>
        /// <param name="oldContentsView">老的</param>
        void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            // Enabled only when the newly activated view is a map view; any other view, or none,
            // disables it.
            app.PluginContainer.PluginEnable(this, contentsView is IMapContentsView);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="sender"></param>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (app != null)
            {
                IMapContentsView view = app.ActiveContentsView as IMapContentsView;
                app.PluginContainer.PluginEnable(this, view != null);
            }
        }
        #endregion

        #region IButton 成员

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_Bold; }
        }
        #endregion

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="bValue">加粗值</param>
        public static void RefreshInfo(bool bValue)
        {
            if (sApp != null)
            {
                ICommand cmd;
                // Only writes the flag and check state; unlike OnClick it does not call
                // DataEditManager, so a value pushed here is not sent back to the editor.
                sApp.PluginContainer.Commands.TryGetValue(typeof(GDBoldFont).ToString(), out cmd);
                if (cmd is GDBoldFont)
                {
                    (cmd as GDBoldFont).bValue = bValue;
                    sApp.PluginContainer.SetCommandCheckState(cmd, bValue);
                }
            }
        }
    }
}
