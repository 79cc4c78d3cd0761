/*
 * Plugin command that opens the SimplifyForm dialog for the active 3D scene control. OnCreate
 * stores the host and hooks the state-change event, and until a non-null host has been stored,
 * OnClick is a no-op. The state handler enables the command only when scene 0 returns at least one
 * editable 3D vector layer for SLC_NONE. The pick-model commands use SLC_SELECTED for the same
 * query.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using RalteTec.PluginEngine;
using RalteTec.UI;
using RalteTec.GeoMap;
using RalteTec.Scene3D;
using RalteTec.TDEEditor.Plugin.Properties;

namespace RalteTec.TDEEditor.Plugin
{
    public class SimplifyCommand : ICommand
    {
        /// <summary>
        /// Host application, set only by OnCreate when it is given a non-null hook. While it is
        /// null, clicks are ignored.
        /// </summary>
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return Resources.Png_SimplifyCommand_16; }

        }

        public string Caption
        {
            get { return Resources.String_SimplifySFCls; }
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
        /// Always false here. Whether the command is actually enabled is decided by the
        /// PluginEnable call in the state handler.
        /// </summary>
        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return Resources.String_SimplifySFCls; }
        }

        public string Name
        {
            get { return "SimplifyCommand"; }
        }

        public void OnClick()
        {
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                SceneControl ctrl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                if (ctrl != null)
                {
                    // The form is shown modally and disposed by the using block once ShowDialog
                    // returns, so each click builds a new dialog on the current control.
                    using (SimplifyForm sf = new SimplifyForm(ctrl))
                    {
                        sf.ShowDialog();
                    }
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                // The handler is attached only after hk is set, so hk is non-null whenever it
                // runs.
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
            // Defaults to disabled. Every failed check below, from a non-scene view to a null or
            // empty layer list, leaves it false.
            bool haveCurEditLayer = false;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                SceneControl ctrl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                if (ctrl != null)
                {
                    // Only scene index 0 of the control is examined. Other scenes do not affect
                    // the result.
                    Scene3D.Scene scene = ctrl.GetScene(0);
                    if (scene != null)
                    {
                        List<G3DLayer> layers = scene.GetEditLayer(EditLayerType.ELT_G3DVECTOR, SelectLayerControl.SLC_NONE);  //获取可编辑三维矢量图层
                        if (layers != null && layers.Count > 0)
                        {
                            haveCurEditLayer = true;
                        }
                    }
                }
            }
            // Called on each state change with either value, so the command is re-enabled or
            // disabled to match the current scene.
            hk.PluginContainer.PluginEnable(this, haveCurEditLayer);
        }

        public string Tooltip
        {
            get { return Resources.String_SimplifySFCls; }
        }

        #endregion
    }
}
