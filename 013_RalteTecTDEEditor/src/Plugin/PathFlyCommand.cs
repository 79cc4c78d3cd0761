/*
 * Offers a command that shows the path-flight dock window for the active 3D scene view. OnClick
 * finds the window by the full type name of FlyingView, creates it under that key if it is absent,
 * and activates it. Enabling is stricter than in the other dock-window commands. Besides an active
 * scene view with a scene, the scene must report at least one edit layer for the combined
 * point-layer and multi-select layer types.
 */
using System.Collections.Generic;
using System.Drawing;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor.Plugin
{
    public class PathFlyCommand : RalteTec.PluginEngine.ICommand
    {

        private PluginEngine.IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get 
            {
                // The ribbon layout takes the _32 image resource, and the classic layout takes the
                // _16 one.
                if (PluginEngine.Application.IsRibbon)
                {
                    return global::RalteTec.TDEEditor.Plugin.Properties.Resources.Png_PathFly_32;
                }
                else
                {
                    return global::RalteTec.TDEEditor.Plugin.Properties.Resources.Png_PathFly_16; 
                }
            }
        }

        public string Caption
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_PathFly; }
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
            // Constant false. The state handler pushes the real state through PluginEnable.
            get { return false; }
        }

        public string Message
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_PathFly; }
        }

        public string Name
        {
            get { return "PathFlyCommand"; }
        }


        public void OnClick()
        {
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.ISceneContentsView)
            {
                SceneControl ctrl = (hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;

                if (ctrl != null)
                {
                    RalteTec.PluginEngine.IDockWindow dockWindow = null;
                    // A miss leaves dockWindow null and leads to creation. A hit reuses the window
                    // the container already holds.
                    hk.PluginContainer.DockWindows.TryGetValue(typeof(FlyingView).ToString(), out dockWindow);

                    if (dockWindow == null)
                    {
                        // Created under the same type-name key that the lookup uses, so later
                        // clicks find this window.
                        dockWindow = hk.PluginContainer.CreateDockWindow(typeof(FlyingView).ToString());

                    }
                    // Activation happens whether the window was found or newly created.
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
        /// Runs only after OnCreate has assigned hk, so hk needs no null check here.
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

                    if (scene != null)
                    {
                        // The two EditLayerType values are OR-ed into one argument.
                        // default(SelectLayerControl) passes the enum's zero value, not the
                        // ALLSELECT that the move, rotate and scene-modify commands pass through
                        // CommMethod.GetEditLayers.
                        List<G3DLayer> list = scene.GetEditLayer(RalteTec.GeoMap.EditLayerType.POINTLAYER |
                                                         RalteTec.GeoMap.EditLayerType.SELMULTILAYER,
                                                         default(RalteTec.GeoMap.SelectLayerControl));
                        // Any count above zero enables the command, for example a single point
                        // layer. An empty list keeps it disabled.
                        if (list.Count> 0)
                        {
                            flag = true;
                        }
                    }

                }
            }

            hk.PluginContainer.PluginEnable(this, flag);
        }

        public string Tooltip
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_PathFly; }
        }
    }
}
