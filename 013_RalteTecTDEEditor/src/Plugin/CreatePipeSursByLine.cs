/*
 * When clicked in a 3D scene view, opens a modal Create3DModelForm for
 * Create3DModelType.CreatePipeSursByLine with GeomType.enumGeom3DLine, passing the application
 * hook and the view's scene control. OnCreate stores the hook and subscribes to state changes.
 * Each change rechecks the first scene of the active view and reports through PluginEnable. The
 * command is enabled when that scene has at least one G3DLINE edit layer under SELECT_UNKNOW.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.Scene3D;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects;

namespace RalteTec.TDEEditor.Plugin
{
    public class CreatePipeSursByLine : ICommand, IPlugin
    {
        /// <summary>
        /// Assigned only by OnCreate from a non-null hook. Before that, OnClick returns immediately
        /// and no handler is attached.
        /// </summary>
        private IApplication hk = null;

        /// <summary>
        /// 自定义图标
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {            
                return RalteTec.TDEEditor.Plugin.Properties.Resources.Png_CreatePipeSursByLine_16;
            }
        }

        /// <summary>
        /// 插件标题
        /// </summary>
        public string Caption
        {
            get
            {
                return RalteTec.TDEEditor.Plugin.Properties.Resources.String_CreatePipeSursByLine;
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
                // Constant false. The only availability change in the shown code is the
                // PluginEnable call in the state handler.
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
                return RalteTec.TDEEditor.Plugin.Properties.Resources.String_CreatePipeSursByLine;
            }
        }

        /// <summary>
        /// 插件名称
        /// </summary>
        public string Name
        {
            get
            {
                return "CreatePipeSursByLine";
            }
        }

        /// <summary>
        /// 插件点击响应
        /// </summary>
        public void OnClick()
        {
            if (hk != null)
            {
                // The cast below yields null when the active view is not a 3D scene view, and the
                // command then returns without effect.
                RalteTec.PluginEngine.ISceneContentsView view = hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView;
                if (view != null)
                {
                    RalteTec.Scene3D.SceneControl sccontrol = view.SceneControl;
                    if (sccontrol != null)
                    {
                        // The form is given hk and the control, and the using block disposes it
                        // after the modal dialog closes, since closing a modal form does not
                        // dispose it.
                        using (Create3DModelForm frm = new Create3DModelForm(hk, sccontrol, Create3DModelType.CreatePipeSursByLine, GeomType.enumGeom3DLine))
                        {
                            frm.Text = RalteTec.TDEEditor.Plugin.Properties.Resources.String_CreatePipeSursByLine;
                            // Blocks until the form is closed, so the title assigned above is
                            // already shown when the form opens.
                            frm.ShowDialog();
                        }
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
                this.hk = hook;
                // hk is set before subscribing because the handler dereferences it unchecked. A
                // second OnCreate with a non-null hook would run the handler twice per change.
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
                        // Only scene index 0 is checked.
                        RalteTec.Scene3D.Scene scene = sccontrol.GetScene(0);
                        if (scene != null)
                        {
                            List<RalteTec.Scene3D.G3DLayer> linelayers = scene.GetEditLayer(RalteTec.GeoMap.EditLayerType.G3DLINE, RalteTec.GeoMap.SelectLayerControl.SELECT_UNKNOW);


                            // One G3DLINE layer suffices to enable the command. A null or empty
                            // list keeps enableFlag false.
                            if (linelayers != null && linelayers.Count > 0)
                            {
                                enableFlag = true;
                            }
                        }
                    }
                }
            }

            // Called on every path, so the command turns off as soon as the active view stops
            // offering a scene with line layers.
            hk.PluginContainer.PluginEnable(this, enableFlag);
        }

        /// <summary>
        /// 插件工具提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                return RalteTec.TDEEditor.Plugin.Properties.Resources.String_CreatePipeSursByLine;
            }
        }
    }
}
