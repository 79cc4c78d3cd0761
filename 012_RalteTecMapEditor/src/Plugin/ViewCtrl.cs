/*
 * A settings command that opens ViewOptionForm for the MapControl of the active map view. OnCreate
 * stores the application hook and subscribes to state changes. The handler then enables the
 * command through the plugin container only while the active view is a map view with a non-null
 * MapControl. OnCreate must have received a non-null hook before OnClick or the handler runs,
 * because both read hk without a check.
 */
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GISControl;
using RalteTec.Desktop.UI.Controls;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 显示窗口
    /// </summary>
    public class ViewCtrl : ICommand
    {
        #region ICommand 成员

        /// <summary>
        /// Application hook, set only by OnCreate when it is given a non-null value.
        /// </summary>
        private IApplication hk = null;
        /// <summary>
        /// 命令类型
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_ViewOptions_16;
            }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get
            {
                // The "(&V)" suffix makes V the access key for the caption.
                return Resources.String_ViewOptions + "(&V)";
            }
        }
        /// <summary>
        /// 命令路径
        /// </summary>
        public string Category
        {
            get
            {
                return Resources.String_Setting;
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
            // Fixed at false; the state handler pushes real availability through PluginEnable.
            get { return false; }
        }
        /// <summary>
        /// 消息
        /// </summary>
        public string Message
        {
            get
            {
                return Resources.String_ViewOptions;
            }
        }
        /// <summary>
        /// 命令名称
        /// </summary>
        public string Name
        {
            get
            {
                return "ViewCtrl";
            }
        }
       
        /// <summary>
        /// 命令操作
        /// </summary>
        public void OnClick()
        {
            // Clicks with no view, or with a non-map view active, do nothing.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                MapControl mapControl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                ViewOptionForm viewOptionForm = new ViewOptionForm(mapControl);
                // Modal, so the code below runs only after the user closes the form; unlike
                // EditParam, the dialog result is ignored.
                viewOptionForm.ShowDialog();
                // A form shown with ShowDialog is not disposed on close, so it is released here.
                viewOptionForm.Dispose();
            }
        }
        /// <summary>
        /// 命令操作
        /// </summary>
        /// <param name="hook">命令应用的应用程序</param>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                // From here on, each application state change re-runs the enablement check below.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        /// <summary>
        /// 状态改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Defaults to disabled, which covers a missing view, a non-map view and a null
            // MapControl.
            bool bEnabled = false;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                MapControl mapControl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                if (mapControl != null)
                {
                    bEnabled = true;
                }
            }


            // Reports availability to the plugin container, since the Enabled property itself
            // always returns false.
            hk.PluginContainer.PluginEnable(this, bEnabled);
        }
        /// <summary>
        /// 提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.String_ViewOptions;
            }
        }

       

        #endregion
    }
   
}
