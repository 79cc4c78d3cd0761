/*
 * Registers the "体添加面" command in the edit-tools category with its bitmap, enabled and never
 * checked. OnCreate stores the application and subscribes to its state changes. Each state change
 * re-enables the command. Each click builds a new CEntyAddSurfaceCls for the application.
 */
using System.Drawing;
using System.Windows.Forms;

using RalteTec.PluginEngine;

namespace RalteTec.G3DEditTools.Plugin
{
    public class CEnty_Add_Surface_Cmd : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        /// <summary>
        /// 应用程序环境
        /// </summary>
        private RalteTec.PluginEngine.IApplication App;
        /// <summary>
        ///  标准底包命令对象
        /// </summary>
        private CEntyAddSurfaceCls CActionObj;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_EntityAddSurface;
            }
        }



        public string Caption
        {
            get
            {
                return "体添加面";
            }
        }

        public string Category
        {
            get
            {
                return "编辑工具";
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
                return true;
            }
        }

        public string Message
        {
            get
            {
                return "";
            }
        }

        public string Name
        {
            get
            {
                return "体添加面";
            }
        }

        public string Tooltip
        {
            get
            {
                return "体添加面";
            }
        }

        public void OnClick()
        {
            // Before OnCreate has received an application, clicks do nothing.
            if (App != null)
            {
                CActionObj = new CEntyAddSurfaceCls(App);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
                // The command registers for state changes once, when created with a non-null
                // application.
                App.StateManager.StateChangedEvent += new RalteTec.PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);
            }
        }


        #region 事件处理函数
        /// <summary>
        /// Whatever the new state is, the command is switched back to enabled.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            App.PluginContainer.PluginEnable(this, true);
        }
        #endregion

        #endregion


    }
}
