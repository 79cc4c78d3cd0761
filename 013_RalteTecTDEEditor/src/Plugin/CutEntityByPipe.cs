/*
 * Registers the tunnel-simulator command. A click in a 3D scene view creates a CutByPipe tool of
 * GeomType.enumTUBE on that view's SceneControl, makes it the active tool and starts it. No form
 * field is kept; the view-change and view-closing handlers read the static CutByPipeForm.CutForm
 * and close it when it belongs to a different or closing SceneControl. A state-change handler
 * enables the command only when the active scene has a layer for EditLayerType.MGSfclsFile, and
 * closes the pipe form when a scene control has none.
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
    /// 工具CutEntityByPipe 实现通过在DrawElement空间中沿一条线绘制Tub实体,用这实体来切割图层中的三S实体
    /// </summary>
    public class CutEntityByPipe : ICommand
    {
        /// <summary>
        /// Assigned in OnCreate before the handlers are subscribed, so the handlers use it without
        /// a null check.
        /// </summary>
        private IApplication hk;

        /// <summary>
        ///  ​象关联的Bitmap。 
        /// </summary>
        public Bitmap Bitmap
        {
            get { return Properties.Resources.Png_CutSfclsByPipe_16; }
        }

        /// <summary>
        ///  ​象显示的文本。 
        /// </summary>
        public string Caption
        {
            get { return Properties.Resources.String_TunnelSimulator; }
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
            // Always false; the runtime state comes from the PluginEnable call in
            // StateManager_StateChangedEvent.
            get { return false; }
        }

        /// <summary>
        /// ​象所承y的功能的描述。 
        /// </summary>
        public string Message
        {
            get { return Properties.Resources.String_TunnelSimulator; }
        }

        /// <summary>
        /// ​象的名Q。 
        /// </summary>
        public string Name
        {
            get { return "CutEntityByPipe"; }
        }

        /// <summary>
        /// 象被c舻r绦。
        /// </summary>
        public void OnClick()
        {
            // With a non-scene active view, or before a host is stored, the click does nothing.
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                ISceneContentsView sceneView = hk.ActiveContentsView as ISceneContentsView;

                RalteTec.Scene3D.SceneControl sceneCtrl = sceneView.SceneControl;
                if (sceneCtrl != null)
                {
                    CutByPipe drawElementPipeCmp = new CutByPipe(sceneCtrl, GeomType.enumTUBE);
                    // The tool is activated before Start is called, and each click builds a new
                    // CutByPipe instance.
                    sceneCtrl.SetActiveTool(drawElementPipeCmp);
                    drawElementPipeCmp.Start();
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
            get { return Properties.Resources.String_TunnelSimulator; }
        }

        //窗片l生改变时候
        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            // The static CutForm is read afresh on every event, so the check uses whichever form
            // is current when the event fires.
            if (CutByPipeForm.CutForm != null && !CutByPipeForm.CutForm.IsDisposed && !CutByPipeForm.CutForm.Disposing)
            {
                if (contentsView is ISceneContentsView)
                {
                    ISceneContentsView sceneView = contentsView as ISceneContentsView;
                    RalteTec.Scene3D.SceneControl sceneCtrl = sceneView.SceneControl;

                    RalteTec.Scene3D.SceneControl tmpSceneCtrl = CutByPipeForm.CutForm.SceneControl;

                    if (sceneCtrl != null && tmpSceneCtrl != null)
                    {
                        // Example: the form is tied to a control with handle A. Activating a scene
                        // view whose control has handle B closes it, while a non-scene view leaves
                        // it open.
                        if (sceneCtrl.Handle != tmpSceneCtrl.Handle)
                        {
                            CutByPipeForm.CloseForm();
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
            if (CutByPipeForm.CutForm != null && !CutByPipeForm.CutForm.IsDisposed && !CutByPipeForm.CutForm.Disposing)
            {
                if (contentsView is ISceneContentsView)
                {
                    ISceneContentsView sceneView = contentsView as ISceneContentsView;
                    RalteTec.Scene3D.SceneControl sceneCtrl = sceneView.SceneControl;

                    RalteTec.Scene3D.SceneControl tmpSceneCtrl = CutByPipeForm.CutForm.SceneControl;

                    if (sceneCtrl != null && tmpSceneCtrl != null)
                    {
                        // This is the opposite comparison to the view-change handler: the form
                        // closes only if the closing view owns its control.
                        if (sceneCtrl.Handle == tmpSceneCtrl.Handle)
                        {
                            CutByPipeForm.CloseForm();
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
            // Defaults to disabled, so a non-scene view or a null SceneControl ends in
            // PluginEnable(this, false).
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
                        // Only this branch closes the pipe form: a scene control exists but has no
                        // MGSfclsFile layer. A non-scene view disables the command without closing
                        // the form.
                        CutByPipeForm.CloseForm();
                    }
                }
            }
            // Runs on every state change, so the enabled state always reflects the most recent
            // check.
            hk.PluginContainer.PluginEnable(this, enabled);
        }
    }
}
