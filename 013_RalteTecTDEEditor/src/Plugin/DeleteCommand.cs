/*
 * Provides a delete command for the plugin host. OnCreate stores the application hook and
 * subscribes to its state changes. Each state change enables the command only when the active view
 * is a scene view whose scene has editable dynamic or feature layers. OnClick turns off the
 * scene's input tool, then makes a PickDelete tool active and starts it. The command does nothing
 * until OnCreate has received a non-null hook.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor.Plugin
{
    //删除命令
    public class DeleteCommand : ICommand, IPlugin
    {
        private IApplication hk;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.Png_Delete3DFeature_16; }
        }

        public string Caption
        {
            get
            {
                #region 功能级别导航条有其子项时，ribbon条上不支持按钮子菜单挂接，但是支持按钮挂接命令，因此这里这样处理下
                if (!global::RalteTec.PluginEngine.Application.IsRibbon)
                    return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_DeleteFeature;
                else
                    return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_DeleteFeature1;
                #endregion
            }
        }

        public string Category
        {
            get
            {
                return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_Edit3D;
            }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_DeleteFeature; }
        }

        public string Name
        {
            get { return "DeleteCommand"; }
        }

        public void OnClick()
        {
            // hk stays null if OnCreate was never called or got a null hook, and then the click is
            // ignored.
            if (hk != null
                && hk.ActiveContentsView != null
                && hk.ActiveContentsView is ISceneContentsView)
            {
                RalteTec.Scene3D.SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                if (sceneControl != null)
                {
                    // The input tool is switched off before PickDelete is made the active tool and
                    // started.
                    sceneControl.EnableInputTool(false);
                    PickDelete tool = new PickDelete(sceneControl);
                    sceneControl.SetActiveTool(tool);
                    tool.Start();
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {                
                hk = hook;
                hk.StateManager.StateChangedEvent +=new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// hk is never null here, because the handler is only attached after hk has been assigned
        /// in OnCreate.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool isEnable = false;
            if (hk.ActiveContentsView != null
                && hk.ActiveContentsView is ISceneContentsView)
            {
                RalteTec.Scene3D.SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                if (sceneControl != null)
                {
                    List<G3DLayer> layers = CommMethod.GetEditLayers(sceneControl,
                        RalteTec.GeoMap.EditLayerType.Dynamic | RalteTec.GeoMap.EditLayerType.Feature,
                        RalteTec.GeoMap.SelectLayerControl.All3D);
                    // A null list and an empty list both leave the command disabled.
                    if (layers != null && layers.Count > 0)
                    {
                        isEnable = true;
                    }
                }
            }
            // This runs on every state change, so leaving a scene view or losing all editable
            // layers disables the command again.
            hk.PluginContainer.PluginEnable(this, isEnable);
        }

        public string Tooltip
        {
            get { return global::RalteTec.TDEEditor.Plugin.Properties.Resources.String_DeleteFeature; }
        }

        #endregion
    }
}
