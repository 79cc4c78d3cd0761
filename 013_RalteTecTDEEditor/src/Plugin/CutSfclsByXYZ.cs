/*
 * Registers the plane-cutting command driven by x, y, z coordinates. A click in a 3D scene view
 * sets a CutByXYZ tool on the SceneControl and keeps CutSfclsByXYZForm.CutForm in the form field.
 * The view handlers close that form when another SceneControl becomes active or when the form's
 * own view closes, comparing control handles. Each state change enables the command only when the
 * active scene has an EditLayerType.MGSfclsFile layer; otherwise it disables the command and
 * closes the form if a scene control is present.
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
    /// 平面M秊Y,tag=“CutSfclsByXYZ”),通过三维版面坐标x,y,z剖切
    /// </summary>
    public class CutSfclsByXYZ : ICommand
    {
        /// <summary>
        /// Stored before any handler is subscribed, so the handlers dereference it directly.
        /// </summary>
        private IApplication hk;
        /// <summary>
        /// Written only by OnClick; while it is null or disposed, both view handlers return at
        /// once.
        /// </summary>
        private CutSfclsByXYZForm form;

        /// <summary>
        ///  ​象关联的Bitmap。 
        /// </summary>
        public Bitmap Bitmap
        {
            get { return Properties.Resources.Png_CutSfclsByXYZ_16; }
        }

        /// <summary>
        ///  ​象显示的文本。 
        /// </summary>
        public string Caption
        {
            get { return Properties.Resources.String_PlaneCutting; }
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
            // Constant false; enabling is done through PluginContainer.PluginEnable on each state
            // change.
            get { return false; }
        }

        /// <summary>
        /// ​象所承y的功能的描述。 
        /// </summary>
        public string Message
        {
            get { return Properties.Resources.String_PlaneCutting; }
        }

        /// <summary>
        /// ​象的名Q。 
        /// </summary>
        public string Name
        {
            get { return "CutSfclsByXYZ"; }
        }

        /// <summary>
        /// 象被c舻r绦。
        /// </summary>
        public void OnClick()
        {
            // The click acts only with a stored host and an active scene view.
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                ISceneContentsView sceneView = hk.ActiveContentsView as ISceneContentsView;

                RalteTec.Scene3D.SceneControl sceneCtrl = sceneView.SceneControl;
                if (sceneCtrl != null)
                {
                    sceneCtrl.SetActiveTool(new CutByXYZ(sceneCtrl));
                    // Read after activating the tool, so the field gets the CutForm instance
                    // present then, possibly null.
                    form = CutSfclsByXYZForm.CutForm;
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
            get { return Properties.Resources.String_PlaneCutting; }
        }

        //窗片l生改变时候
        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            // Skips the check when no live form was captured; Disposing also excludes a form
            // already closing.
            if (form != null && !form.IsDisposed && !form.Disposing)
            {
                if (contentsView is ISceneContentsView)
                {
                    ISceneContentsView sceneView = contentsView as ISceneContentsView;
                    RalteTec.Scene3D.SceneControl sceneCtrl = sceneView.SceneControl;

                    RalteTec.Scene3D.SceneControl tmpSceneCtrl = form.SceneControl;

                    if (sceneCtrl != null && tmpSceneCtrl != null)
                    {
                        // Example: the form uses the control with handle A. Activating a scene
                        // whose control is handle B closes it; non-scene views leave it open.
                        if (sceneCtrl.Handle != tmpSceneCtrl.Handle)
                        {
                            CutSfclsByXYZForm.CloseForm();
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
                        // This is the reverse test: the form is closed only when its own view is
                        // the one closing.
                        if (sceneCtrl.Handle == tmpSceneCtrl.Handle)
                        {
                            CutSfclsByXYZForm.CloseForm();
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
            // Begins disabled, so non-scene views and null controls end with false.
            bool enabled = false;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                ISceneContentsView sceneView = hk.ActiveContentsView as ISceneContentsView;
                RalteTec.Scene3D.SceneControl sceneCtrl = sceneView.SceneControl;

                if (sceneCtrl != null)
                {
                    // A non-null layer for EditLayerType.MGSfclsFile is the sole condition for
                    // enabling the command.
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
                        // Reached only when a scene control exists but has no such layer; a
                        // non-scene view disables the command without closing the form.
                        CutSfclsByXYZForm.CloseForm();
                    }
                }
            }
            // Issued after every state change with the computed flag.
            hk.PluginContainer.PluginEnable(this, enabled);
        }
    }
}
