/*
 * Offers a command that starts the graph-parameter editing tool on the active 3D scene control.
 * OnClick builds a ModifyGraphParamTool from the host and the control, installs it as the active
 * tool and starts it, without calling EnableInputTool(false) first. Availability follows the
 * host's state-change event. The command is reported enabled only when CommMethod.GetEditLayers
 * returns at least one layer for the multi-select layer type with ALLSELECT.
 */
using System.Collections.Generic;
using System.Drawing;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor.Plugin
{
    public class SceneParamModify : RalteTec.PluginEngine.ICommand
    {
        #region ICommand 成员

        private PluginEngine.IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.Png_SceneParamModify_16; }
        }

        //PluginEngine.Application.IsRibbon == false 用这个
        public string Caption
        {
            get 
            {
                // The ribbon layout uses the String_SceneParamModify1 resource instead.
                if (!PluginEngine.Application.IsRibbon)
                {
                    return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_SceneParamModify; 
                }
                return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_SceneParamModify1;
            }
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
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_SceneParamModify; }
        }

        public string Name
        {
            get { return "SceneParamModify"; }
        }


        public void OnClick()
        {
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.ISceneContentsView)
            {
                SceneControl ctrl = (hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;

                if (ctrl != null)
                {
                    // The tool receives hk as well as the control. The guard above ensures hk is
                    // non-null here.
                    ModifyGraphParamTool tempTool = new ModifyGraphParamTool(hk,ctrl);
                    // Installed as the active tool before Start is called. Each click replaces the
                    // active tool with a new instance.
                    ctrl.SetActiveTool(tempTool);
                    tempTool.Start();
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
        /// Attached only after hk is assigned, so hk is used unchecked.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool flag = false;

            if (hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.ISceneContentsView)
            {
                SceneControl ctrl = (hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;
                if (ctrl != null)
                {
                    List<G3DLayer> list = CommMethod.GetEditLayers(ctrl, RalteTec.GeoMap.EditLayerType.SELMULTILAYER, RalteTec.GeoMap.SelectLayerControl.ALLSELECT);

                    // A null list and an empty list both disable the command. One layer or more
                    // enables it.
                    if (list != null && list.Count > 0)
                    {
                        flag = true;
                    }
                }
            }

            hk.PluginContainer.PluginEnable(this, flag);
        }

        public string Tooltip
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_SceneParamModify; }
        }
        #endregion
    }
}
