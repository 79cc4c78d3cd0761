/*
 * Registers a box-cutting command for 3D scene views. A click installs a CutByBox tool on the
 * active view's SceneControl and keeps the CutByBoxForm.CutForm instance present at that moment.
 * OnCreate stores the host and subscribes three handlers. A view switch closes that form if it is
 * bound to another SceneControl, and closing a view closes it if that view owns it. Every state
 * change enables or disables the command depending on whether the active scene has a layer for
 * EditLayerType.MGSfclsFile. The form field links OnClick to the two view handlers.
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
    /// 工具CutEntityByDrawEntity 实现通过包Y与图层空间要素求交处理
    /// </summary>
    public class CutEntityByDrawEntity : ICommand
    {
        /// <summary>
        /// Assigned only in OnClick, so it stays null until the first click, and both view handlers
        /// do nothing while it is null or disposed.
        /// </summary>
        private CutByBoxForm form;
        /// <summary>
        /// Stored in OnCreate before any handler is subscribed, so the handlers can dereference it.
        /// OnClick tests it for null itself, because OnCreate may have received null.
        /// </summary>
        private IApplication hk;

        /// <summary>
        ///  ​象关联的Bitmap。 
        /// </summary>
        public Bitmap Bitmap
        {
            get { return Properties.Resources.Png_CutEntityByDrawEntity_16; }
        }

        /// <summary>
        ///  ​象显示的文本。 
        /// </summary>
        public string Caption
        {
            get
            {
                // Both branches return String_CutByBox, so ribbon mode does not change this
                // caption.
                if (RalteTec.PluginEngine.Application.IsRibbon)
                {
                    return Properties.Resources.String_CutByBox;
                }
                else
                {
                    return Properties.Resources.String_CutByBox;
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
            // Fixed at false; the live enabled state is pushed through
            // PluginContainer.PluginEnable in StateManager_StateChangedEvent.
            get
            {
                return false;
            }
        }

        /// <summary>
        /// ​象所承y的功能的描述。 
        /// </summary>
        public string Message
        {
            get { return Properties.Resources.String_CutByBox; }
        }

        /// <summary>
        /// ​象的名Q。 
        /// </summary>
        public string Name
        {
            get { return "CutEntityByDrawEntity"; }
        }

        /// <summary>
        /// 象被c舻r绦。
        /// </summary>
        public void OnClick()
        {
            // Only a scene view qualifies; with any other active view, or with no host stored, the
            // click has no effect.
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                ISceneContentsView sceneView = hk.ActiveContentsView as ISceneContentsView;

                RalteTec.Scene3D.SceneControl sceneCtrl = sceneView.SceneControl;
                if (sceneCtrl != null)
                {
                    sceneCtrl.SetActiveTool(new CutByBox(sceneCtrl));
                    // Read after the tool is activated, so the field holds whatever CutForm exists
                    // at that moment; it may still be null, which the view handlers guard against.
                    form = CutByBoxForm.CutForm;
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
                // All subscriptions happen inside this branch, so a null hook leaves the command
                // with no handlers.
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
            get { return Properties.Resources.String_CutByBox; }
        }

        //窗片l生改变时候
        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            // IsDisposed and Disposing together exclude a form that is already gone or is in the
            // middle of closing.
            if (form != null && !form.IsDisposed && !form.Disposing)
            {
                if (contentsView is ISceneContentsView)
                {
                    ISceneContentsView sceneView = contentsView as ISceneContentsView;
                    RalteTec.Scene3D.SceneControl sceneCtrl = sceneView.SceneControl;

                    RalteTec.Scene3D.SceneControl tmpSceneCtrl = form.SceneControl;

                    if (sceneCtrl != null && tmpSceneCtrl != null)
                    {
                        // The window handles of the two controls are compared. If the form is
                        // bound to a control with handle A and a view whose control has handle B
                        // becomes active, the form closes. A non-scene view or a null control
                        // leaves it open.
                        if (sceneCtrl.Handle != tmpSceneCtrl.Handle)
                        {
                            CutByBoxForm.CloseForm();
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
                        // This is the inverse test of the view-change handler: the form closes
                        // only when the view being closed owns the form's control.
                        if (sceneCtrl.Handle == tmpSceneCtrl.Handle)
                        {
                            CutByBoxForm.CloseForm();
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
            // Starts false, so a missing, non-scene or control-less active view ends with the
            // command disabled.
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
                    if (actLayer != null) {
                        enabled = true;
                    }
                    else
                    {
                        //关闭工具对话框,bug开始点击切面，没有可编辑图层
                        enabled = false;
                        // Reached only when a scene control exists but has no MGSfclsFile layer. A
                        // non-scene active view disables the command without this CloseForm call.
                        CutByBoxForm.CloseForm();
                    }
                }
            }
            // Called on every state change with true or false, so the command follows the latest
            // layer check.
            hk.PluginContainer.PluginEnable(this, enabled);
        }
    }
}
