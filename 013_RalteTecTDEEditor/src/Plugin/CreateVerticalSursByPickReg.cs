/*
 * When clicked in a 3D scene view, installs and starts a CreateModelByPick tool on the view's
 * scene control, set up with CreateType.VerticalSurByReg and GeomType.enumGeom3DLine. OnCreate
 * stores the application hook and subscribes to state changes. Each change rechecks the first
 * scene of the active view and reports the result via PluginEnable. The command is enabled only if
 * that scene has a REGION edit layer under SELECT_SCATTER and also an SL edit layer under
 * SELECT_SINGLE.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.Scene3D;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects;

namespace RalteTec.TDEEditor.Plugin
{
    public class CreateVerticalSursByPickReg : ICommand, IPlugin
    {
        /// <summary>
        /// Assigned only by OnCreate from a non-null hook. While it is null, clicks are ignored and
        /// no state handler is attached.
        /// </summary>
        private IApplication hk = null;

        /// <summary>
        /// 自定义图标
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.TDEEditor.Plugin.Properties.Resources.Png_CreateVerticalSursByPickReg_16;
            }
        }

        /// <summary>
        /// 插件标题
        /// </summary>
        public string Caption
        {
            get
            {
                // The caption follows IsRibbon: the base resource string when it is false, and the
                // variant ending in 1 when it is true.
                if (!RalteTec.PluginEngine.Application.IsRibbon)
                {
                    return RalteTec.TDEEditor.Plugin.Properties.Resources.String_CreateVerticalSursByPickReg;
                }
                else
                {
                    return RalteTec.TDEEditor.Plugin.Properties.Resources.String_CreateVerticalSursByPickReg1;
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
                // Constant false. The state handler's PluginEnable call is what actually sets
                // availability in the shown code.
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
                return RalteTec.TDEEditor.Plugin.Properties.Resources.String_CreateVerticalSursByPickReg;
            }
        }

        /// <summary>
        /// 插件名称
        /// </summary>
        public string Name
        {
            get
            {
                return "CreateVerticalSursByPickReg";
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
                        CreateModelByPick creatEReg = new CreateModelByPick(sccontrol, CreateType.VerticalSurByReg, GeomType.enumGeom3DLine);
                        // The tool is made the control's active tool before Start runs, so it is
                        // installed on the control at the moment it starts.
                        sccontrol.SetActiveTool(creatEReg);
                        creatEReg.Start();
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
                // hk must be set first, because the handler dereferences it without a null check.
                // Calling OnCreate twice with a non-null hook would attach two handlers.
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
                        // Only scene index 0 is inspected; layers in other scenes do not matter.
                        RalteTec.Scene3D.Scene scene = sccontrol.GetScene(0);
                        if (scene != null)
                        {
                            List<RalteTec.Scene3D.G3DLayer> Reglayers = scene.GetEditLayer(RalteTec.GeoMap.EditLayerType.REGION, RalteTec.GeoMap.SelectLayerControl.SELECT_SCATTER);
                            List<RalteTec.Scene3D.G3DLayer> sllayers = scene.GetEditLayer(RalteTec.GeoMap.EditLayerType.SL, RalteTec.GeoMap.SelectLayerControl.SELECT_SINGLE);

                            // Both lists must be non-null and non-empty. For example, a REGION
                            // layer with no SL layer leaves enableFlag false, while one of each
                            // sets it true.
                            if (Reglayers != null&&Reglayers .Count>0&& sllayers != null&&sllayers.Count>0)
                            {
                                enableFlag = true;
                            }
                        }
                    }
                }
            }

            // Called on every path, so the command is disabled whenever any part of the check
            // chain is missing.
            hk.PluginContainer.PluginEnable(this, enableFlag);
        }
   

        /// <summary>
        /// 插件工具提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                return RalteTec.TDEEditor.Plugin.Properties.Resources.String_CreateVerticalSursByPickReg;
            }
        }
    }
}
