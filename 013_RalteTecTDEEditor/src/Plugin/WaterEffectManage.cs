/*
 * Offers a command that shows the water-effect dock window for the active 3D scene view. OnCreate
 * stores the host and subscribes to state changes. The handler reports the command enabled while a
 * scene view with a loaded scene is active. OnClick records the view's control in a field, looks
 * up the dock window by the full type name of WaterEffectManageView, creates it under that key on
 * a miss, and activates it.
 */
using System.Drawing;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor.Plugin
{
    public class WaterEffectManage : RalteTec.PluginEngine.ICommand
    {

        private PluginEngine.IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get 
            {
                return global::RalteTec.TDEEditor.Plugin.Properties.Resources.Png_WaterEffects_16; 
            }
        }

        public string Caption
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_WaterElement; }
        }

        public string Category
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_Edit3D; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            // Constant false. The real state is pushed through PluginEnable in the state handler.
            get { return false; }
        }

        public string Message
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_WaterElement; }
        }

        public string Name
        {
            get { return "WaterEffectManage"; }
        }
        
        /// <summary>
        /// Written by OnClick whenever a scene view is active, including with null. It keeps the
        /// control from the most recent such click.
        /// </summary>
        private SceneControl ctrl = null;
        public void OnClick()
        {
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.ISceneContentsView)
            {
                ctrl = (hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;

                if (ctrl != null)
                {
                    RalteTec.PluginEngine.IDockWindow dockWindow = null;
                    // A miss leaves dockWindow null and leads to creation under the same type-name
                    // key. A hit reuses the container's window.
                    hk.PluginContainer.DockWindows.TryGetValue(typeof(WaterEffectManageView).ToString(), out dockWindow);
                    if (dockWindow == null)
                    {
                        dockWindow = hk.PluginContainer.CreateDockWindow(typeof(WaterEffectManageView).ToString());

                    }
                    // Activation runs whether the window was found or newly created.
                    hk.PluginContainer.ActiveDockWindow(dockWindow);
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Attached only after hk is assigned, so hk is not null-checked.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool flag = false;

            if (hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.ISceneContentsView)
            {
                // This local ctrl shadows the field, so state changes never update the field.
                SceneControl ctrl = (hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;

                if (ctrl != null)
                {
                    Scene scene = ctrl.GetScene();

                    if (scene != null)
                    {
                        flag = true;
                    }
                }
            }

            hk.PluginContainer.PluginEnable(this, flag);
        }

        public string Tooltip
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_WaterElement; }
        }
    }
}
