/*
 * Describes a scene-options command in the settings category, with a fixed icon, a caption
 * carrying the S access key and an Enabled property fixed at false. OnCreate keeps the application
 * hook and attaches StateManager_StateChangedEvent, so that handler runs on each application state
 * change.
 */
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GISControl;
using RalteTec.Desktop.UI.Controls;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 场景选项
    /// </summary>
    public partial class SceneOption : ICommand
    {
        /// <summary>
        /// Application hook; stays null unless OnCreate receives a non-null value.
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
                return RalteTec.Desktop.Resources.Png_SceneOption_16;
            }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get
            {
                // The "(&S)" suffix makes S the access key for the caption.
                return Resources.String_SceneOption + "(&S)";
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
            // Always false from this property, whatever the application state is.
            get { return false; }
        }
        /// <summary>
        /// 消息
        /// </summary>
        public string Message
        {
            get
            {
                return Resources.String_SceneOption;
            }
        }
        /// <summary>
        /// 命令名称
        /// </summary>
        public string Name
        {
            get
            {
                return "SceneOption";
            }
        }

        /// <summary>
        /// 命令操作
        /// </summary>
        /// <param name="hook">命令应用的应用程序</param>
        public void OnCreate(IApplication hook)
        {
            // A null hook is ignored: nothing is stored and no handler is attached.
            if (hook != null)
            {
                this.hk = hook;
                // The StateManager's event now holds a delegate to this instance, keeping it
                // reachable for as long as the manager lives.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        
        /// <summary>
        /// 提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Resources.String_SceneOption;
            }
        }

        #endregion
    }
}
