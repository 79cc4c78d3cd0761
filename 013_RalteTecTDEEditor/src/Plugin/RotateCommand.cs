/*
 * Offers a command that puts the active 3D scene control into pick-and-rotate mode and keeps the
 * rotate form tied to the scene it belongs to. OnClick disables the control's input tool, installs
 * a new RotateModelByPick as the active tool and starts it. OnCreate hooks three host events.
 * State changes recompute enabling from the selected edit layers. A switch of active view closes
 * the form when the new scene control differs from the form's control. Closing a view closes the
 * form when that view owns the form's control.
 */
using System.Collections.Generic;
using System.Drawing;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor.Plugin
{
    //直接控件上选择
    public class RotateCommand : RalteTec.PluginEngine.ICommand
    {
        #region ICommand 成员

        private PluginEngine.IApplication hk = null;
        public System.Drawing.Bitmap Bitmap
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.Png_RotateModel_16; }
        }

        //PluginEngine.Application.IsRibbon == false 用这个
        public string Caption
        {
            get 
            {
                // The ribbon layout uses the String_RotateModel1 resource instead.
                if (!PluginEngine.Application.IsRibbon)
                {
                    return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_RotateModel; 
                }
                return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_RotateModel1;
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
            // Constant false. Enabling arrives through PluginEnable from the state handler.
            get { return false; }
        }

        public string Message
        {
            get{return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_RotateModel;}
        }

        public string Name
        {
            get { return "RotateCommand"; }
        }


        public void OnClick()
        {
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.ISceneContentsView)
            {
                SceneControl ctrl = (hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;

                if (ctrl != null)
                {
                    // The steps run in this order: input tool off, new tool installed as active,
                    // then started. Each click creates a new tool instance.
                    ctrl.EnableInputTool(false);
                    RotateModelByPick tempTool = new RotateModelByPick(ctrl);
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
                // Of the commands here, only this one subscribes to view-change and view-closing
                // events. They let the static RotateModelForm follow view switches and closures.
                hk.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
                hk.PluginContainer.ContentsViewClosingEvent += new ContentsViewClosingHandler(PluginContainer_ContentsViewClosingEvent);
            }
        }

        /// <summary>
        /// Attached only after hk is set. A null or empty list from CommMethod.GetEditLayers leaves
        /// the command disabled, and one or more layers enables it.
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

                    if (list != null && list.Count > 0)
                    {
                        flag = true;
                    }
                }
            }

            hk.PluginContainer.PluginEnable(this, flag);
        }

        void PluginContainer_ContentsViewChangedEvent(PluginEngine.IContentsView contentsView, PluginEngine.IContentsView oldContentsView)
        {
            // The handler only ever inspects the single form exposed by the static RotateForm
            // property.
            RotateModelForm aForm = RotateModelForm.RotateForm;

            // A null, disposed or disposing form means there is nothing to close.
            if (aForm != null && !aForm.IsDisposed && !aForm.Disposing)
            {
                if (contentsView is ISceneContentsView)
                {
                    //得到控件
                    RalteTec.Scene3D.SceneControl ctrl = (contentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;
                    RalteTec.Scene3D.SceneControl aCtrl = aForm.SceneControl;

                    // Controls are compared by window handle. Example: the form is bound to
                    // control A and the user switches to a view with control B, so the handles
                    // differ and the form closes. Switching to a view that is not a scene view
                    // skips this block and leaves the form open.
                    if (ctrl != null && aCtrl != null && ctrl.Handle != aCtrl.Handle)
                    {
                        RotateModelForm.CloseForm();
                    }
                }
            }
        }

        void PluginContainer_ContentsViewClosingEvent(PluginEngine.IContentsView contentsView, PluginEngine.ContentsViewClosingEventArgs args)
        {
            RotateModelForm aForm = RotateModelForm.RotateForm;

            if (aForm != null && !aForm.IsDisposed && !aForm.Disposing)
            {
                if (contentsView is ISceneContentsView)
                {
                    //得到控件
                    RalteTec.Scene3D.SceneControl ctrl = (contentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;
                    RalteTec.Scene3D.SceneControl aCtrl = aForm.SceneControl;

                    // This is the opposite test to the view-changed handler. The form closes only
                    // when the closing view's control has the same handle as the form's control.
                    // Closing any other scene view leaves the form open.
                    if (ctrl != null && aCtrl != null && ctrl.Handle == aCtrl.Handle)
                    {
                        RotateModelForm.CloseForm();
                    }
                }
            }
        }
        public string Tooltip
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_RotateModel; }
        }
        #endregion
    }
}
