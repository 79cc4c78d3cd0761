/*
 * Offers a command that starts the attribute-editing tool on the active 3D scene control. OnClick
 * builds a ModifyAttributeTool from the host and the control, installs it as the control's active
 * tool and starts it. Unlike the move and rotate commands, it does not call EnableInputTool(false)
 * first. Enabling follows the host's state-change event and requires CommMethod.GetEditLayers to
 * return at least one layer for the multi-select layer type with ALLSELECT.
 */
using System.Collections.Generic;
using System.Drawing;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor.Plugin
{
    public class SceneAttributeModify : RalteTec.PluginEngine.ICommand
    {
        #region ICommand 成员

        private PluginEngine.IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.Png_SceneAttributeModify_16; }
        }

        public string Caption
        {
            get 
            {
                // Ribbon layouts use the String_SceneAttributeModify1 resource instead.
                if (!PluginEngine.Application.IsRibbon)
                {
                    //默认的界面
                    return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_SceneAttributeModify;
                }
                return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_SceneAttributeModify1;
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
            // Constant false. Real availability is sent through PluginEnable in the state handler.
            get { return false; }
        }

        public string Message
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_SceneAttributeModify; }
        }

        public string Name
        {
            get { return "SceneAttributeModify"; }
        }


        public void OnClick()
        {
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.ISceneContentsView)
            {
                SceneControl ctrl = (hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;

                if (ctrl != null)
                {
                    // The tool receives hk as well as the control. The guard above ensures hk is
                    // non-null by this point.
                    ModifyAttributeTool tempTool = new ModifyAttributeTool(hk,ctrl);
                    // Installed as the active tool before Start is called, with a new instance on
                    // every click.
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
        /// Attached only after hk is assigned. A null or empty layer list keeps the flag false.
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

                    // A single layer in the list is enough to enable the command.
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
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_SceneAttributeModify; }
        }
        #endregion
    }
}
