/*
 * Offers a command that switches the active 3D scene control into pick-and-move mode for models.
 * On click it turns off the control's input tool, installs a new MoveModelByPick as the active
 * tool and starts it. Availability follows the host's state-change event. The command is reported
 * enabled only when CommMethod.GetEditLayers finds at least one layer for the multi-select layer
 * type with ALLSELECT in the active scene view.
 */
using System.Collections.Generic;
using System.Drawing;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor.Plugin
{
    //直接控件上选择
    public class MoveCommand : RalteTec.PluginEngine.ICommand
    {
        #region ICommand 成员

        private PluginEngine.IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.Png_MoveModel_16; }
        }

        //PluginEngine.Application.IsRibbon == false 用这个
        public string Caption
        {
            get 
            {
                // The ribbon layout uses the String_MoveModel1 resource instead.
                if (!PluginEngine.Application.IsRibbon)
                {
                    return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_MoveModel; 
                }
                return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_MoveModel1;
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

        /// <summary>
        /// Constant false. Enabling is pushed from the state handler through PluginEnable.
        /// </summary>
        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get{return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_MoveModel;}
        }

        public string Name
        {
            get { return "MoveCommand"; }
        }


        public void OnClick()
        {
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.ISceneContentsView)
            {
                SceneControl ctrl = (hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;

                if (ctrl != null)
                {
                    // The steps run in this order: input tool off, new tool installed as active,
                    // then started. A fresh tool instance is created on every click.
                    ctrl.EnableInputTool(false);
                    MoveModelByPick tempTool = new MoveModelByPick(ctrl);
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
        /// hk is assigned before this handler is attached, so it is not null-checked here.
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

                    // A null list and an empty list both leave the flag false. One or more layers,
                    // for example a single selected layer, enables the command.
                    if (list != null && list.Count > 0)
                    {
                        flag = true;
                    }
                }
            }

            // The flag is reported on every state change, so a command enabled earlier is turned
            // off as soon as the layer list comes back empty.
            hk.PluginContainer.PluginEnable(this, flag);
        }

        public string Tooltip
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_MoveModel; }
        }
        #endregion
    }
}
