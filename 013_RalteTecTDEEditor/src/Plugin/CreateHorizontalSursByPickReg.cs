/*
 * Provides a 3D-modeling command that starts a pick-based modeling tool on the active scene view
 * in horizontal-surface-by-region mode with polyline geometry. OnCreate stores the non-null
 * application hook and subscribes to state changes; without it, clicks do nothing. On every state
 * change the command is enabled only if the active view is a scene view. Its scene at index 0 must
 * expose at least one editable region layer and at least one visible select layer. OnClick
 * re-checks the view and scene control but leaves the layer conditions to the state handler.
 */
using System.Collections.Generic;
using System.Drawing;
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 拾取区生成水平面
    /// </summary>
    public class CreateHorizontalSursByPickReg : ICommand
    {
        /// <summary>
        /// Set only by OnCreate when given a non-null hook; read by both OnClick and the state
        /// handler.
        /// </summary>
        private IApplication hk=null;
        #region ICommand 成员

        /// <summary>
        /// 命令位图[16*16]
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get 
            {
                return Properties.Resources.Png_CreateHorizontalSursByPickReg_16;
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get 
            {
                // Two caption resources exist: the one ending in 1 for ribbon mode, the unsuffixed
                // one for classic menus, Message and Tooltip.
                if (RalteTec.PluginEngine.Application.IsRibbon)
                {
                    //ribbon界面
                    return Properties.Resources.String_CreateHorizontalSursByPickReg1;
                }
                else
                {
                    return Properties.Resources.String_CreateHorizontalSursByPickReg;
                }
            }
        }

        /// <summary>
        /// 类名
        /// </summary>
        public string Category
        {
            get {
                return Properties.Resources.String_3DModeling;
            }
          
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Checked
        {
            get { return false; }
        }
        
        /// <summary>
        /// 是否可用
        /// </summary>
        public bool Enabled
        {
            get { return false; }
        }

        /// <summary>
        /// 是否可用提示
        /// </summary>
        public string Message
        {
            get {
                return Properties.Resources.String_CreateHorizontalSursByPickReg;
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get {
                return "CreateHorizontalSursByPickReg";
            }
        }

        /// <summary>
        /// 消息开始
        /// </summary>
        public void OnClick()
        {
            // Each condition nests inside the previous one; if any fails, for instance when no
            // content view is open, the method returns without side effects.
            if (hk != null)
            {
                if(hk.ActiveContentsView != null)
                {
                    if (hk.ActiveContentsView is ISceneContentsView)
                    {
                        SceneControl sceneCtrl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                        if (sceneCtrl != null)
                        {
                            //启动按区域建模工具
                            CreateModelByPick tool = new CreateModelByPick(sceneCtrl, CreateType.HorizontalSurByReg, GeoObjects.GeomType.enumGeomPolyline);
                            // The tool is registered as the scene control's active tool before
                            // Start is called on it.
                            sceneCtrl.SetActiveTool(tool);
                            tool.Start();
                        }

                    }
                }
            }
        }

        /// <summary>
        /// 创建开始
        /// </summary>
        /// <param name="hook">应用程序</param>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                // Subscribing here means availability is only computed on later state changes;
                // repeated OnCreate calls with a hook add extra subscriptions.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// No null check on hk is needed because the handler is attached only after hk is assigned.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enable = false;
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is ISceneContentsView)
                {
                    SceneControl sceneCtrl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                    if (sceneCtrl!=null)
                    {
                        // Layers are looked up in scene 0 only, even when the control holds more
                        // scenes.
                        Scene scene = sceneCtrl.GetScene(0);
                        if (scene != null)
                        {
                            // Region layers must be in edit state, whereas select layers only need
                            // to be visible.
                            System.Collections.Generic.List<G3DLayer> regLayer = scene.GetEditLayer(GeoMap.EditLayerType.LAYER_REGION, GeoMap.SelectLayerControl.Layer_Edit);
                            System.Collections.Generic.List<G3DLayer> selectLayer = scene.GetEditLayer(GeoMap.EditLayerType.LAYER_SELECT, GeoMap.SelectLayerControl.Layer_Visible);
                            // For example, no editable region layer but one visible select layer
                            // yields false; both counts must be at least 1.
                            if (regLayer != null && regLayer.Count > 0 && selectLayer != null && selectLayer.Count > 0)
                            {
                                enable = true;
                            }
                        }
                    }
                } 
            }

            // Pushes the result on every state change, so a false result turns the command off
            // again.
            hk.PluginContainer.PluginEnable(this,enable);
        }

        /// <summary>
        /// 鼠标悬浮的提示
        /// </summary>
        public string Tooltip
        {
            get {
                return Properties.Resources.String_CreateHorizontalSursByPickReg;
            }
        }

        #endregion

    }
}
