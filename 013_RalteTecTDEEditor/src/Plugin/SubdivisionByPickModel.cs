/*
 * Plugin command that starts an interactive SubdivisionModelByPick tool on the active 3D scene
 * control. OnCreate stores the host and attaches a state-change handler, and OnClick has no effect
 * until a non-null host is stored. The handler enables the command through the plugin container
 * only when scene 0 has at least one editable 3D vector layer for the SLC_SELECTED query.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.UI;
using RalteTec.GeoMap;
using RalteTec.Scene3D;
using RalteTec.TDEEditor.Plugin.Properties;

namespace RalteTec.TDEEditor.Plugin
{
    public class SubdivisionByPickModel : ICommand
    {
        /// <summary>
        /// Host application. It is assigned only from a non-null hook in OnCreate, and OnClick
        /// checks it for null first.
        /// </summary>
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return Resources.Png_SubdivisionByPickModel_16; }

        }

        public string Caption
        {
            get { return Resources.String_SubdivisionModel; }
        }

        public string Category
        {
            get { return Resources.String_3DAnalyze; }
        }

        public bool Checked
        {
            get { return false; }
        }

        /// <summary>
        /// Returns false regardless of state. Enabling is done by the PluginEnable call in the
        /// handler.
        /// </summary>
        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return Resources.String_SubdivisionModel; }
        }

        public string Name
        {
            get { return "SubdivisionByPickModel"; }
        }

        public void OnClick()
        {
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                SceneControl ctrl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                if (ctrl != null)
                {
                    // Each click builds a fresh tool, installs it as the control's active tool and
                    // then starts it.
                    SubdivisionModelByPick tool = new SubdivisionModelByPick(ctrl);
                    ctrl.SetActiveTool(tool);
                    tool.Start();
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                // The handler is subscribed only after hk holds the hook, so it never sees a null
                // hk.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
        }
        /// <summary>
        /// 状态管理工具发生变化时触发。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Starts disabled. A non-scene view, a null control or scene, or a null or empty layer
            // list all keep it false.
            bool haveCurEditLayer = false;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                SceneControl ctrl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                if (ctrl != null)
                {
                    Scene3D.Scene scene = ctrl.GetScene(0);
                    if (scene != null)
                    {
                        // Uses SLC_SELECTED, as the other pick-model commands do.
                        // SubdivisionCommand passes SLC_NONE instead.
                        List<G3DLayer> layers = scene.GetEditLayer(EditLayerType.ELT_G3DVECTOR, SelectLayerControl.SLC_SELECTED);  //获取可编辑三维矢量图层
                        if (layers != null && layers.Count > 0)
                        {
                            haveCurEditLayer = true;
                        }
                    }
                }
            }
            // Sent on every state change, so the command is turned on or off to match the current
            // scene.
            hk.PluginContainer.PluginEnable(this, haveCurEditLayer);
        }

        public string Tooltip
        {
            get { return Resources.String_SubdivisionModel; }
        }

        #endregion
    }
}
