/*
 * Registers the cylinder cutting command. A click in a 3D scene view sets a CutByCylinder tool on
 * that SceneControl and keeps CutByCylinderForm.CutForm in the form field. When another
 * SceneControl becomes active, or when the form's own view closes, the handlers close that form by
 * comparing window handles. Each state change re-evaluates whether the active scene offers an
 * EditLayerType.MGSfclsFile layer: with one the command is enabled, without one it is disabled and
 * the form is closed.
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
    /// 工具CutSfclsByCylinder 实现通过在三S面板上画圆柱实体，用这些结构面来切割已选择的三S模型
    /// </summary>
    public class CutSfclsByCylinder : ICommand
    {
        /// <summary>
        /// Stored before the three subscriptions, so every handler can rely on it being set.
        /// </summary>
        private IApplication hk;
        /// <summary>
        /// Written only in OnClick; it is null before the first click, and the view handlers then
        /// return without action.
        /// </summary>
        private CutByCylinderForm form;

        /// <summary>
        ///  ​象关联的Bitmap。 
        /// </summary>
        public Bitmap Bitmap
        {
            get { return Properties.Resources.Png_CutSfclsByCylinder_16; }
        }

        /// <summary>
        ///  ​象显示的文本。 
        /// </summary>
        public string Caption
        {
            get { return Properties.Resources.String_CylinderCutting; }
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
            // Hard-coded false; enabling happens through PluginEnable in the state-change handler.
            get { return false; }
        }

        /// <summary>
        /// ​象所承y的功能的描述。 
        /// </summary>
        public string Message
        {
            get { return Properties.Resources.String_CylinderCutting; }
        }

        /// <summary>
        /// ​象的名Q。 
        /// </summary>
        public string Name
        {
            get { return "CutSfclsByCylinder"; }
        }

        /// <summary>
        /// 象被c舻r绦。
        /// </summary>
        public void OnClick()
        {
            // Only a scene view with a stored host lets the click proceed.
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                ISceneContentsView sceneView = hk.ActiveContentsView as ISceneContentsView;

                RalteTec.Scene3D.SceneControl sceneCtrl = sceneView.SceneControl;
                if (sceneCtrl != null)
                {
                    sceneCtrl.SetActiveTool(new CutByCylinder(sceneCtrl));
                    // The static CutForm is read after the tool becomes active, so this records
                    // the instance present then, or null.
                    form = CutByCylinderForm.CutForm;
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

                //活动数据视图发生变化
                hk.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
                //关闭数据视图事件
                hk.PluginContainer.ContentsViewClosingEvent += new ContentsViewClosingHandler(PluginContainer_ContentsViewClosingEvent);
                //状态改变事件
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// 屏幕上显示的工具^（在工具栏墩故強Q的文本）。 
        /// </summary>
        public string Tooltip
        {
            get { return Properties.Resources.String_CylinderCutting; }
        }

        //窗片l生改变时候
        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            // Runs only for a captured form that is neither disposed nor being disposed.
            if (form != null && !form.IsDisposed && !form.Disposing)
            {
                if (contentsView is ISceneContentsView)
                {
                    ISceneContentsView sceneView = contentsView as ISceneContentsView;
                    RalteTec.Scene3D.SceneControl sceneCtrl = sceneView.SceneControl;

                    RalteTec.Scene3D.SceneControl tmpSceneCtrl = form.SceneControl;

                    if (sceneCtrl != null && tmpSceneCtrl != null)
                    {
                        // Example: the form is bound to handle A. Activating a scene view whose
                        // control is handle B closes it; a non-scene view leaves it open.
                        if (sceneCtrl.Handle != tmpSceneCtrl.Handle)
                        {
                            CutByCylinderForm.CloseForm();
                        }
                    }

                }
            }

        }

        /// <summary>
        /// 窗Z⑿r
        /// </summary>
        /// <param name="contentsView"></param>
        /// <param name="args"></param>
        private void PluginContainer_ContentsViewClosingEvent(IContentsView contentsView, ContentsViewClosingEventArgs args)
        {
            //close
            if (form != null && !form.IsDisposed && !form.Disposing)
            {
                if (contentsView is ISceneContentsView)
                {
                    ISceneContentsView sceneView = contentsView as ISceneContentsView;
                    RalteTec.Scene3D.SceneControl sceneCtrl = sceneView.SceneControl;

                    RalteTec.Scene3D.SceneControl tmpSceneCtrl = form.SceneControl;

                    if (sceneCtrl != null && tmpSceneCtrl != null)
                    {
                        // Here equality is required: only closing the view whose control the form
                        // uses closes the form.
                        if (sceneCtrl.Handle == tmpSceneCtrl.Handle)
                        {
                            CutByCylinderForm.CloseForm();
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 状B改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Starts false, so a non-scene view or a missing control leaves the command disabled.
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
                        enabled = true;
                    }
                    else
                    {
                        //关闭工具对话框,bug开始点击切面，没有可编辑图层
                        enabled = false;
                        // Closing happens only when a scene control exists without an MGSfclsFile
                        // layer; a non-scene view disables the command but leaves the form.
                        CutByCylinderForm.CloseForm();
                    }
                }
            }
            // Every state change ends with this call, so the button tracks the latest result.
            hk.PluginContainer.PluginEnable(this, enabled);
        }
    }
}
