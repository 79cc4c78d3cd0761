/*
 * A plugin command for surface texture mapping in the editing-tools category. OnCreate keeps the
 * application and subscribes to state changes, and each change enables the command again. OnClick
 * builds a new SetSurTexCls for the application on every click, but only after OnCreate has
 * received a non-null hook.
 */
using RalteTec.G3DEditTools.Plugin.Properties;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using System.Drawing;

namespace RalteTec.G3DEditTools.Plugin
{
    public class Set_Surface_Tex_Cmd: ICommand,IPlugin
    {
        private IApplication App;
        /// <summary>
        /// Replaced on each click; the old instance is only dropped from this field.
        /// </summary>
        private SetSurTexCls CActionObj;

        public Bitmap Bitmap
        {
            get
            {
                return Resources.Png_TextureSurface;
            }
        }

        public string Caption
        {
            get
            {
                return "面纹理贴图";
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
                // Never shown as checked, because the command runs one action per click.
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
                return "面纹理贴图";
            }
        }

        public string Tooltip
        {
            get
            {
                return "面纹理贴图";
            }
        }

        public void OnClick()
        {
            // Before OnCreate sets the application, a click does nothing.
            if (App != null)
            {
                CActionObj = new SetSurTexCls(App);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
                this.App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Enables the command whatever the new state is.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
           App.PluginContainer.PluginEnable(this, true);
        }
    }
}
