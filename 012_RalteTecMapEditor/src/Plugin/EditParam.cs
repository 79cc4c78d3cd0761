/*
 * A settings command that opens the GIS environment parameter dialog for the map in the active
 * view. OnCreate stores the application hook and subscribes to state changes, and the handler
 * switches the command on only while the active view is a map view with a MapControl. After the
 * dialog closes with OK, OnClick refreshes the map's active tool and raises a state change.
 * OnCreate must have received a non-null hook before OnClick or the handler runs, because both use
 * hk directly.
 */
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GISControl;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 编辑环境
    /// </summary>
    public class EditParam : ICommand
    {
        /// <summary>
        /// Application hook, set only when OnCreate gets a non-null value; it stays null otherwise.
        /// </summary>
        private IApplication hk = null;
        #region ICommand 成员
        /// <summary>
        /// 命令类型
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_EditParam_16;
            }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get
            {
                // The "(&E)" suffix makes E the menu access key for this caption.
                return Resources.String_EditParameters + "(&E)";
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
            // Fixed at false; real availability is reported through PluginEnable by the state
            // handler instead.
            get { return false; }
        }
        /// <summary>
        /// 命令名称
        /// </summary>
        public string Name
        {
            get
            {
                return "EditParam";
            }
        }
        /// <summary>
        /// 提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.String_EditParameters;
            }
        }

        /// <summary>
        /// 消息
        /// </summary>
        public string Message
        {
            get
            {
                return Resources.String_EditParameters;
            }
        }      

        #endregion
        /// <summary>
        /// 命令操作
        /// </summary>
        public void OnClick()
        {
            // Only a map contents view exposes a MapControl; any other view makes the click do
            // nothing.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                MapControl mapControl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                GisEnvironmentParam gisEnvironmentParamForm = new GisEnvironmentParam(mapControl, false);
                // Only OK applies follow-up work; on Cancel the tool refresh and state
                // notification are skipped, but the form is still disposed below.
                if (gisEnvironmentParamForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    GISBasTool gisBasTool = mapControl.ActiveTool;
                    if (gisBasTool != null)
                    {
                        // The active tool runs its pre- and post-refresh hooks in that order, with
                        // null arguments, so it can react to the changed parameters.
                        gisBasTool.OnPreRefresh(mapControl, null);
                        gisBasTool.OnPostRefresh(mapControl, null);
                    }
                    // Raising a state change makes every subscriber, this command's own handler
                    // included, re-evaluate its enabled state.
                    hk.StateManager.OnStateChanged(this, new StateEventArgs());
                }
                // A form shown with ShowDialog is not disposed on close, so it is released here
                // explicitly.
                gisEnvironmentParamForm.Dispose();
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
                // From here on, each application state change runs the handler below for as long
                // as the StateManager holds the delegate.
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
            // Starts disabled, so the command stays off when there is no map view or its
            // MapControl is null.
            bool bEnabled = false;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                MapControl mapControl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                if (mapControl != null)
                {
                    bEnabled = true;
                }
            }

           
            // The result goes to the plugin container rather than to the Enabled property, which
            // always stays false.
            hk.PluginContainer.PluginEnable(this, bEnabled);
        }
    }
}
