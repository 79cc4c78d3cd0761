/*
 * When clicked in a 3D scene view, installs and starts a CreateModelByPick tool on the view's
 * scene control, set up with CreateType.CreatePipeSurByLine and GeomType.enumGeom3DReg. OnCreate
 * keeps the application hook and subscribes to state changes. Each change rechecks the first scene
 * of the active view and sends the result to PluginEnable. The command is enabled only if that
 * scene has a G3DLINE edit layer under SELECT_SCATTER and also a G3DREGION edit layer under
 * SELECT_SINGLE.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.Scene3D;
using RalteTec.G3DAnalysis;
using RalteTec.GeoObjects;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.PluginEngine;

namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 管构体生成
    /// </summary>
    public class CreatePipeEntitysByPickLine : ICommand,IPlugin
    {
        /// <summary>
        /// Set by OnCreate from a non-null hook only. While it is null, OnClick has no effect and
        /// no state handler exists.
        /// </summary>
        private IApplication hk = null;

        /// <summary>
        /// 自定义图标
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.TDEEditor.Plugin.Properties.Resources.Png_CreateHorizontalEntitysByPickLine_16;
            }
        }

        /// <summary>
        /// 插件标题
        /// </summary>
        public string Caption
        {
            get
            {
                // The caption depends on IsRibbon: the base resource string when it is false, and
                // the variant ending in 1 when it is true.
                if (!RalteTec.PluginEngine.Application.IsRibbon)
                {
                    return RalteTec.TDEEditor.Plugin.Properties.Resources.String_CreatePipeEntitysByPickLine;
                }
                else
                {
                    return RalteTec.TDEEditor.Plugin.Properties.Resources.String_CreatePipeEntitysByPickLine1; 
                }             
                
            }
        }

        /// <summary>
        /// 插件分类
        /// </summary>
        public string Category
        {
            get
            {
                return RalteTec.TDEEditor.Plugin.Properties.Resources.String_3DModeling;
            }
        }

        /// <summary>
        /// 插件是否选中
        /// </summary>
        public bool Checked
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 插件是否可用
        /// </summary>
        public bool Enabled
        {
            get
            {
                // Always false regardless of the scene. Availability is driven only by
                // PluginEnable in the state handler.
                return false;
            }
        }

        /// <summary>
        /// 插件消息
        /// </summary>
        public string Message
        {
            get
            {
                return RalteTec.TDEEditor.Plugin.Properties.Resources.String_CreatePipeEntitysByPickLine;
            }
        }

        /// <summary>
        /// 插件名称
        /// </summary>
        public string Name
        {
            get
            {
                return "CreateHorizontalEntitysByPickLine";
            }
        }

       

        /// <summary>
        /// 插件点击响应
        /// </summary>
        public void OnClick()
        {
            // The cast below yields null when the active view is not a 3D scene view, and the
            // command then returns without effect.
            if (hk != null)
            {
                RalteTec.PluginEngine.ISceneContentsView view = hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView;
                if (view != null)
                {
                    RalteTec.Scene3D.SceneControl sccontrol = view.SceneControl;
                    if (sccontrol != null)
                    {
                        CreateModelByPick tool = new CreateModelByPick(sccontrol, CreateType.CreatePipeSurByLine, GeomType.enumGeom3DReg);
                        // The tool becomes the control's active tool before Start is called, so it
                        // is installed on the control when it starts.
                        sccontrol.SetActiveTool(tool);
                        tool.Start();
                    }
                }
            }
        }

        /// <summary>
        /// 插件创建
        /// </summary>
        /// <param name="hook">应用程序对象</param>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                // hk must be set before the handler is attached, since the handler uses hk without
                // a null check. Calling OnCreate again with a non-null hook adds a second
                // subscription.
                this.hk = hook;
                hk.StateManager.StateChangedEvent += new RalteTec.PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enableFlag = false;
            if (hk.ActiveContentsView != null)
            {
                RalteTec.PluginEngine.ISceneContentsView view = hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView;
                if (view != null)
                {
                    RalteTec.Scene3D.SceneControl sccontrol = view.SceneControl;
                    if (sccontrol != null)
                    {
                        // Only the scene at index 0 is examined; line or region layers in other
                        // scenes do not count.
                        RalteTec.Scene3D.Scene scene = sccontrol.GetScene(0);
                        if (scene != null)
                        {
                            List<RalteTec.Scene3D.G3DLayer> linelayers = scene.GetEditLayer(RalteTec.GeoMap.EditLayerType.G3DLINE, RalteTec.GeoMap.SelectLayerControl.SELECT_SCATTER);
                            List<RalteTec.Scene3D.G3DLayer> single3DReg = scene.GetEditLayer(RalteTec.GeoMap.EditLayerType.G3DREGION, RalteTec.GeoMap.SelectLayerControl.SELECT_SINGLE);

                            // Both lists must be non-null and non-empty. For example, three
                            // G3DLINE layers with no G3DREGION layer leave enableFlag false, while
                            // one of each sets it true.
                            if (linelayers != null  && linelayers.Count > 0 && single3DReg != null && single3DReg.Count > 0)
                            {
                                enableFlag = true;
                            }
                        }
                    }
                }
            }

            // Reached on every path, so any missing link in the chain from view to layers disables
            // the command.
            hk.PluginContainer.PluginEnable(this, enableFlag);
        }

        /// <summary>
        /// 插件工具提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                return RalteTec.TDEEditor.Plugin.Properties.Resources.String_CreatePipeEntitysByPickLine;
            }
        }
    }
}
