/*
 * Registers the arbitrary-plane cutting command. A click in a 3D scene view sets a CutByAB tool on
 * the view's SceneControl and stores CutSfclsByABForm.CutForm in the form field. That field drives
 * two view handlers: one closes the form when another SceneControl becomes active, the other
 * closes it when its own view closes. A state-change handler enables the command only when the
 * active scene has an EditLayerType.MGSfclsFile layer, and closes the form when a scene control
 * has none.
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
    /// 任意平面M秊Y,tag=“CutSfclsByAB”),通^三S版面上的AB坐耍AB坐恕狻狻钚
    /// </summary>
    public class CutSfclsByAB : ICommand
    {
        /// <summary>
        /// Set in OnCreate ahead of every subscription, so the handlers never see it null.
        /// </summary>
        private IApplication hk;
        /// <summary>
        /// Filled only by OnClick; until then, or once disposed, the view handlers skip their
        /// checks.
        /// </summary>
        private CutSfclsByABForm form;

        /// <summary>
        ///  ​象关联的Bitmap。 
        /// </summary>
        public Bitmap Bitmap
        {
            get { return Properties.Resources.Png_CutSfclsByAB_16; }
        }

        /// <summary>
        ///  ​象显示的文本。 
        /// </summary>
        public string Caption
        {
            get { return Properties.Resources.String_ArbitraryPlaneCutting; }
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
            // Always reports false; the actual enable state is applied through
            // PluginContainer.PluginEnable.
            get { return false; }
        }

        /// <summary>
        /// ​象所承y的功能的描述。 
        /// </summary>
        public string Message
        {
            get { return Properties.Resources.String_ArbitraryPlaneCutting; }
        }

        /// <summary>
        /// ​象的名Q。 
        /// </summary>
        public string Name
        {
            get { return "CutSfclsByAB"; }
        }

        /// <summary>
        /// 象被c舻r绦。
        /// </summary>
        public void OnClick()
        {
            // Any active view other than a scene view, or a missing host, makes the click a no-op.
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                ISceneContentsView sceneView = hk.ActiveContentsView as ISceneContentsView;

                RalteTec.Scene3D.SceneControl sceneCtrl = sceneView.SceneControl;
                if (sceneCtrl != null)
                {
                    sceneCtrl.SetActiveTool(new CutByAB(sceneCtrl));
                    // Captured after SetActiveTool, so the field takes whatever CutForm exists at
                    // that point, possibly null.
                    form = CutSfclsByABForm.CutForm;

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
            get { return Properties.Resources.String_ArbitraryPlaneCutting; }
        }

        //窗片l生改变时候
        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            // Skips work when no form was captured or the captured form is disposed or disposing.
            if (form != null && !form.IsDisposed && !form.Disposing)
            {
                if (contentsView is ISceneContentsView)
                {
                    ISceneContentsView sceneView = contentsView as ISceneContentsView;
                    RalteTec.Scene3D.SceneControl sceneCtrl = sceneView.SceneControl;

                    RalteTec.Scene3D.SceneControl tmpSceneCtrl = form.SceneControl;

                    if (sceneCtrl != null && tmpSceneCtrl != null)
                    {
                        // Example: the form's control has handle A. Activating a scene whose
                        // control has handle B closes the form; a view without a SceneControl
                        // leaves it open.
                        if (sceneCtrl.Handle != tmpSceneCtrl.Handle)
                        {
                            CutSfclsByABForm.CloseForm();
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
                        // The form closes only when the closing view is the one its control
                        // belongs to; closing other views leaves it alone.
                        if (sceneCtrl.Handle == tmpSceneCtrl.Handle)
                        {
                            CutSfclsByABForm.CloseForm();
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
            // Initialised to false so that every path without a usable scene and layer disables
            // the command.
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
                        // Executed only when a scene control is present but has no MGSfclsFile
                        // layer; a non-scene view disables the command without closing the form.
                        CutSfclsByABForm.CloseForm();
                    }
                }
            }
            // Applied after every state change, passing the freshly computed value.
            hk.PluginContainer.PluginEnable(this, enabled);
        }
    }
}
