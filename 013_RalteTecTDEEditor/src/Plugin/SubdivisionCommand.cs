/*
 * Plugin command that opens the SubdivisionForm dialog for the active 3D scene control. OnCreate
 * keeps the host and subscribes to state changes, and without a non-null host, OnClick does
 * nothing. After each state change the handler enables the command only if scene 0 returns at
 * least one editable 3D vector layer for SLC_NONE. The pick-based subdivision command uses
 * SLC_SELECTED for the same query.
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
    public class SubdivisionCommand : ICommand
    {
        /// <summary>
        /// Host application. It stays null unless OnCreate gets a non-null hook, and a null value
        /// makes clicks do nothing.
        /// </summary>
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return Resources.Png_SubdivisionCommand_16; }

        }

        public string Caption
        {
            get { return Resources.String_SubdivisionSFCls; }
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
        /// Constant false. Real availability is set by PluginEnable in the state handler.
        /// </summary>
        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return Resources.String_SubdivisionSFCls; }
        }

        public string Name
        {
            get { return "SubdivisionCommand"; }
        }

        public void OnClick()
        {
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                SceneControl ctrl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                if (ctrl != null)
                {
                    // The dialog is modal and is disposed by the using block after ShowDialog
                    // returns, so each click creates a new form on the current control.
                    using (SubdivisionForm sf = new SubdivisionForm(ctrl))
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
                // Attaching the handler only after hk is set guarantees the handler reads a
                // non-null hk.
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
            // Defaults to disabled, and stays that way if any of the checks below fails.
            bool haveCurEditLayer = false;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                SceneControl ctrl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                if (ctrl != null)
                {
                    // Only scene index 0 is consulted. Other scenes on the control are ignored.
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
            // Called on every state change with the computed value, so the command can be disabled
            // again as well as enabled.
            hk.PluginContainer.PluginEnable(this, haveCurEditLayer);
        }

        public string Tooltip
        {
            get { return Resources.String_SubdivisionSFCls; }
        }

        #endregion
    }
}
