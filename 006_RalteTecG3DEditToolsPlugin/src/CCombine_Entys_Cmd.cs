/*
 * Plugin command that starts the interactive entity merge tool. OnCreate stores the application
 * and subscribes to state changes, and each OnClick builds a new CCombineEntysCls, which takes
 * over the scene control in its constructor.
 */
namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 三维实体的几何操作：三维地质体的合并操作地质体
    /// </summary>
    public class CCombine_Entys_Cmd : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private RalteTec.PluginEngine.IApplication App = null;
        /// <summary>
        /// Holds the most recently created tool; each click replaces it.
        /// </summary>
        private CCombineEntysCls CombEntysObj = null;
        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_EntityPlusEntity; }
        }

        public string Caption
        {
            get { return "交互合并体"; }
        }

        public string Category
        {
            get { return "编辑工具"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return ""; }
        }

        public string Name
        {
            get { return "交互合并体"; }
        }

        public string Tooltip
        {
            get { return "交互合并体"; }
        }

        public void OnClick()
        {
            if (this.App != null)
            {
                // No tool is created if OnCreate never received a non-null hook.
                CombEntysObj = new CCombineEntysCls(this.App);
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                this.App = hook;
                this.App.StateManager.StateChangedEvent += new RalteTec.PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        #endregion
        private void StateManager_StateChangedEvent(object sender,
                                   RalteTec.PluginEngine.StateEventArgs e)
        {
            // Every state change re-enables the command, whatever the new state.
            App.PluginContainer.PluginEnable(this, true);
        }
    }
}
