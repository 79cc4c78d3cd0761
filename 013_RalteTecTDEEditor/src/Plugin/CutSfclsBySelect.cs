/*
 * Registers the command that cuts a selected model with a picked structural surface. A click in a
 * 3D scene view calls EnableInputTool(false) on the SceneControl, then creates a CutGeomByPick
 * tool, activates it and starts it. Only the state-change handler is subscribed. It enables the
 * command while the active scene has an EditLayerType.MGSfclsFile layer and disables it otherwise;
 * no dialog is tracked or closed.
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
    /// 工具CutSfclsBySelect 实现通过在图层中选择结构面实体（单选）, 用这些结构面来切割已选择的实体(单选）, 
    /// </summary>
    public class CutSfclsBySelect : ICommand
    {
        /// <summary>
        /// Assigned before the single subscription, so the state handler relies on it being set.
        /// </summary>
        private IApplication hk;

        /// <summary>
        ///  ​象关联的Bitmap。 
        /// </summary>
        public Bitmap Bitmap
        {
            get { return Properties.Resources.Png_CutSurfaceBySelect_16; }
        }

        /// <summary>
        ///  ​象显示的文本。 
        /// </summary>
        public string Caption
        {
            get
            {
                // Ribbon mode shows String_StructuralSurfaceCutModel1; otherwise
                // String_StructuralSurfaceCutModel, also used for message and tooltip.
                if (RalteTec.PluginEngine.Application.IsRibbon)
                {
                    return Properties.Resources.String_StructuralSurfaceCutModel1;
                }
                else
                {
                    return Properties.Resources.String_StructuralSurfaceCutModel;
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
            get
            {
                // Returns false in every case; PluginEnable in the state handler sets the live
                // state.
                return false;
            }
        }

        /// <summary>
        /// ​象所承y的功能的描述。 
        /// </summary>
        public string Message
        {
            get { return Properties.Resources.String_StructuralSurfaceCutModel; }
        }

        /// <summary>
        /// ​象的名Q。 
        /// </summary>
        public string Name
        {
            get { return "CutSfclsBySelect"; }
        }

        /// <summary>
        /// 象被c舻r绦。
        /// </summary>
        public void OnClick()
        {
            // Without a host or a scene view the click has no effect.
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                ISceneContentsView sceneView = hk.ActiveContentsView as ISceneContentsView;

                RalteTec.Scene3D.SceneControl sceneCtrl = sceneView.SceneControl;
                if (sceneCtrl != null)
                {
                    // The input tool is turned off first, before the pick tool is constructed.
                    sceneCtrl.EnableInputTool(false);

                    CutGeomByPick sfclsSelect = new CutGeomByPick(sceneCtrl);
                    sceneCtrl.SetActiveTool(sfclsSelect);
                    // The pick tool is already active when Start runs, and a new tool is made on
                    // each click.
                    sfclsSelect.Start();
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
            get { return Properties.Resources.String_StructuralSurfaceCutModel; }
        }

        /// <summary>
        /// 状B改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Starts false so any path lacking a usable scene control disables the command.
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
                        // No branch closes a form here; a missing layer simply leaves enabled
                        // false.
                        enabled = true;
                    }
                }
            }
            // Sent after every state change, so the command tracks the current scene.
            hk.PluginContainer.PluginEnable(this, enabled);
        }
    }
}
