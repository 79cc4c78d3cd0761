/*
 * Registers the structural-surface cutting command, which needs no dialog tracking. A click in a
 * 3D scene view first calls EnableInputTool(false) on the SceneControl. It then creates a
 * CutSfclsByDrawSurface tool, makes it active and starts it. The only subscription is the
 * state-change handler, which enables the command while the active scene has an
 * EditLayerType.MGSfclsFile layer and disables it otherwise, without closing any form.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;

namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 工具CutSfclsByDrawSurfaceCmd 实现绘制结构面切割插件
    /// </summary>
    public class CutSfclsByDrawSurfaceCmd : ICommand
    {
        /// <summary>
        /// Set before the state-change handler is subscribed, so that handler can use it without
        /// checking for null.
        /// </summary>
        private IApplication hk;

        /// <summary>
        ///  ​象关联的Bitmap。 
        /// </summary>
        public Bitmap Bitmap
        {
            get { return Properties.Resources.Png_CutSurfaceByDrawSurface_16; }
        }

        /// <summary>
        ///  ​象显示的文本。 
        /// </summary>
        public string Caption
        {
            get
            {
                // Ribbon mode shows String_StructuralSurfaceCutClass1; other layouts show
                // String_StructuralSurfaceCutClass, which message and tooltip also use.
                if (RalteTec.PluginEngine.Application.IsRibbon)
                {
                    return Properties.Resources.String_StructuralSurfaceCutClass1;
                }
                else
                {
                    return Properties.Resources.String_StructuralSurfaceCutClass;
                }
            }
        }

        /// <summary>
        /// \象的目.
        /// </summary>
        public string Category
        {
            get
            {
                return Properties.Resources.String_3DCut;
            }
        }

        /// <summary>
        ///  ​示象是否被选中（最常用情境芈C点F状：选中或性鲜с）。 
        /// </summary>
        public bool Checked
        {
            get { return false; }
        }

        /// <summary>
        ///  ​示象是否e鲜八
        /// </summary>
        public bool Enabled
        {
            // Always false; the real state is set by PluginEnable on state changes.
            get { return false; }
        }

        /// <summary>
        /// ​象所承y的功能的描述。 
        /// </summary>
        public string Message
        {
            get { return Properties.Resources.String_StructuralSurfaceCutClass; }
        }

        /// <summary>
        /// ​象的名Q。 
        /// </summary>
        public string Name
        {
            get { return "CutSfclsByDrawSurfaceCmd"; }
        }

        /// <summary>
        /// 象被c舻r绦。
        /// </summary>
        public void OnClick()
        {
            // A non-scene active view or a missing host means the click does nothing.
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                ISceneContentsView sceneView = hk.ActiveContentsView as ISceneContentsView;

                RalteTec.Scene3D.SceneControl sceneCtrl = sceneView.SceneControl;
                if (sceneCtrl != null)
                {
                    // The input tool is switched off before the drawing tool is built, activated
                    // and started.
                    sceneCtrl.EnableInputTool(false);
                    CutSfclsByDrawSurface drawElementSurface = new CutSfclsByDrawSurface(sceneCtrl);
                    sceneCtrl.SetActiveTool(drawElementSurface);
                    // Start follows SetActiveTool, so the tool is already active when it starts;
                    // each click creates a new instance.
                    drawElementSurface.Start();
                }
            }
        }

        /// <summary>
        /// 通知插件它一被加d闹
        /// </summary>
        /// <param name="hook">一重部件的引用(RalteTecPluginEngine.Application).</param>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                //状态改变事件
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// 屏幕上显示的工具^（在工具栏墩故強Q的文本）。 
        /// </summary>
        public string Tooltip
        {
            get { return Properties.Resources.String_StructuralSurfaceCutClass; }
        }

        /// <summary>
        /// 状B改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Defaults to disabled for any view that is not a scene with a control.
            bool enabled = false;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                ISceneContentsView sceneView = hk.ActiveContentsView as ISceneContentsView;
                RalteTec.Scene3D.SceneControl sceneCtrl = sceneView.SceneControl;

                if (sceneCtrl != null)
                {
                    //该视要存在可编辑图层
                    G3DLayer actLayer = CommMethod.GetActiveLayer(sceneCtrl, EditLayerType.MGSfclsFile);
                    //存在可编辑图层
                    if (actLayer != null)
                    {
                        // There is no else branch, so a scene without an MGSfclsFile layer just
                        // disables the command and closes nothing.
                        enabled = true;
                    }                   
                }
            }
            // Applied on every state change with the computed value.
            hk.PluginContainer.PluginEnable(this, enabled);
        }
    }
}
