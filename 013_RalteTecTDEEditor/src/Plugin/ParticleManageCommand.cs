/*
 * Offers a command that shows the particle-system dock window for the active 3D scene view.
 * OnCreate stores the host and subscribes to state changes. The handler reports the command
 * enabled whenever a scene view with a loaded scene is active. OnClick looks up the dock window by
 * the full type name of ParticleManageView. If the lookup misses, it creates the window under that
 * same key, and in either case it then activates it.
 */
using System.Drawing;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor.Plugin
{
    public class ParticleManageCommand : RalteTec.PluginEngine.ICommand
    {

        private PluginEngine.IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get 
            {
                // The ribbon layout uses the _32 image resource, and the classic layout uses the
                // _16 one.
                if (PluginEngine.Application.IsRibbon)
                {
                    return global::RalteTec.TDEEditor.Plugin.Properties.Resources.Png_ParticleManage_32;
                }
                else
                {
                    return global::RalteTec.TDEEditor.Plugin.Properties.Resources.Png_ParticleManage_16;
                }
            }
        }

        public string Caption
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_ParticleSystem; }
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
            // Constant false. The state handler supplies the real enable state through
            // PluginEnable.
            get { return false; }
        }

        public string Message
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_ParticleSystem; }
        }

        public string Name
        {
            get { return "ParticleManageCommand"; }
        }


        public void OnClick()
        {
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.ISceneContentsView)
            {
                SceneControl ctrl = (hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;

                // The control is only tested here, not passed on. The dock window is found purely
                // by its key.
                if (ctrl != null)
                {
                    RalteTec.PluginEngine.IDockWindow dockWindow = null;
                    // On a miss, TryGetValue leaves dockWindow at null, which leads to the create
                    // branch. On a hit, the window already held by the container is reused.
                    hk.PluginContainer.DockWindows.TryGetValue(typeof(ParticleManageView).ToString(), out dockWindow);
                    if (dockWindow == null)
                    {
                        // The key is the namespace-qualified type name. Lookup and creation use
                        // the same string, so the window can be matched on later clicks.
                        dockWindow = hk.PluginContainer.CreateDockWindow(typeof(ParticleManageView).ToString());

                    }
                    // Activation runs on both paths, whether the window was just created or was
                    // found.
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
        /// Attached only after hk is assigned. The flag is true only when a scene view, its control
        /// and that control's scene are all present.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool flag = false;

            if (hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.ISceneContentsView)
            {
                SceneControl ctrl = (hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;

                if (ctrl != null)
                {
                    Scene scene = ctrl.GetScene();
                    if(scene != null)
                    {
                        flag = true;
                    }
                }
            }

            hk.PluginContainer.PluginEnable(this, flag);
        }

        public string Tooltip
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_ParticleSystem; }
        }
    }
}
