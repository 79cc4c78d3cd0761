/*
 * Provides an eagle-eye toolbar command for map views. OnCreate stores the application hook and
 * subscribes to state and view-change events. The state handler enables the command only while the
 * active view is a map view with a map control. OnClick opens the eagle eye on that control, and
 * any change of active view closes it again. OnCreate must run first, since OnClick and both
 * handlers read the stored hook.
 */
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin.Properties;
using System.Drawing;
using RalteTec.Desktop;

namespace RalteTec.WorkSpace.Plugin
{
    public class CommandEagleEye : ICommand
    {

        #region ICommand 成员
        /// <summary>
        /// 表示插件名称，也就是插件使用按钮名称
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_EagleEye_16;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_EagleEye;
            }
        }

        public string Category
        {
            get
            {
                return Properties.Resources.String_CommonTools;
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                // Always false here; the live enabled state is set by calling
                // PluginContainer.PluginEnable in the state handler.
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Properties.Resources.String_EagleEye;
            }
        }

        public string Name
        {
            get
            {
                // The class has no ToString override, so this yields the type's full name,
                // RalteTec.WorkSpace.Plugin.CommandEagleEye.
                return this.ToString();
            }
        }

        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_EagleEye;
            }
        }

        /// <summary>
        /// 命令执行方法
        /// </summary>
        public void OnClick()
        {
            // Does nothing unless the active view is a map view; the is test is false for null, so
            // a missing view also falls through.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl ctr = ((IMapContentsView)hk.ActiveContentsView).MapControl;
                EagleEyeTool.ShowEagleEye(ctr);
            }
        }
        #endregion

        #region IPlugin 成员
        /// <summary>
        /// 插件初始化方法，系统加载插件调用的第一个方法
        /// </summary>
        /// <param name="hook">表示插件界面传入接口</param>
        public void OnCreate(IApplication hook)
        {
            if (hook == null)
                return;

            this.hk = hook;

            hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            hk.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
        }

        /// <summary>
        /// State发生变化的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enabled = false;
            // Enabled only for a map view that actually holds a MapControl; any other view, or no
            // view at all, disables the command.
            if (hk.ActiveContentsView is IMapContentsView && ((IMapContentsView)hk.ActiveContentsView).MapControl != null)
            {
                enabled = true;
            }

            hk.PluginContainer.PluginEnable(this, enabled);
        }

        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            // Closes the eagle eye on every change of active view, whatever the old and new views
            // are, so it has to be opened again through OnClick.
            EagleEyeTool.CloseEagleEye();
        }
        #endregion

        /// <summary>
        /// Application hook set in OnCreate; it stays null if OnCreate received null.
        /// </summary>
        private IApplication hk = null;

    }

}
