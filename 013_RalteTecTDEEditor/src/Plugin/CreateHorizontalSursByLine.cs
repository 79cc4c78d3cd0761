/*
 * Provides a 3D-modeling command that opens the model creation dialog to build horizontal surfaces
 * from line data. OnCreate keeps the host application and hooks its state-change event. Each time
 * that event fires, the handler enables the command only if the active view is a 3D scene and the
 * first scene holds at least one editable line layer. OnClick uses guard clauses to leave early
 * when there is no scene control, and otherwise shows the dialog modally with a region geometry
 * type.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 线条创建水平面片命令
    /// </summary>
    public class CreateHorizontalSursByLine : ICommand, IPlugin
    {
        #region ICommand 成员
        /// <summary>
        /// 应用程序
        /// </summary>
        IApplication hk;

        /// <summary>
        /// 图标
        /// </summary>
        public Bitmap Bitmap
        {
            get { return Properties.Resources.Png_CreateHorizontalSursByLine_16; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get { return Properties.Resources.String_CreateHorizontalSursByLine; }
        }
        /// <summary>
        /// 目录
        /// </summary>
        public string Category
        {
            get { return Properties.Resources.String_3DModeling; }
        }
        /// <summary>
        /// 选中
        /// </summary>
        public bool Checked
        {
            // Always false; this command has no toggled state.
            get { return false; }
        }
        /// <summary>
        /// 可用
        /// </summary>
        public bool Enabled
        {
            // Constant false; the plugin container is told the real availability through
            // PluginEnable on each state change.
            get { return false; }
        }

        /// <summary>
        /// 消息
        /// </summary>
        public string Message
        {
            get { return Properties.Resources.String_CreateHorizontalSursByLine; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return "CreateHorizontalSursByLine"; }
        }
        /// <summary>
        /// 响应点击命令，打开创建模型窗口
        /// </summary>
        public void OnClick()
        {
            // Returns when there is no host, no active view, or the view is not a scene view;
            // after this guard, the as-cast below cannot give null.
            if (hk==null||hk.ActiveContentsView == null||!(hk.ActiveContentsView is ISceneContentsView))
                return;  //判断有没有三维场景视图
            RalteTec.PluginEngine.ISceneContentsView sceneContentsView = hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView;
            RalteTec.Scene3D.SceneControl sceneControl = sceneContentsView.SceneControl;
            // A scene view without a scene control also ends the click silently.
            if (sceneControl == null) return;

            // The region geometry type is paired with the horizontal-surfaces-by-line mode when
            // the dialog is built.
            GeoObjects.GeomType arg = RalteTec.GeoObjects.GeomType.GeomRgn;
            // The form is disposed as soon as the modal dialog closes; a new one is created on
            // every click.
            using (Create3DModelForm form = new Create3DModelForm(hk, sceneControl, Create3DModelType.CreateHorizontalSursByLine, arg))
            {
                form.Text = RalteTec.TDEEditor.Plugin.Properties.Resources.String_CreateHorizontalSursByLine;
                form.ShowDialog();
            }
        }
        /// <summary>
        /// 创建命令时执行，注册状态改变事件
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                // Subscription happens only after hk is assigned, so the handler can read hk
                // directly.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            #region 设置插件可见和不可见
            // Defaults to disabled unless every check below succeeds.
            bool bvis = false;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                RalteTec.Scene3D.SceneControl Scenecontrol = (hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;
                if (Scenecontrol != null)
                {
                    RalteTec.Scene3D.Scene tmpscene = Scenecontrol.GetScene(0);
                    if (tmpscene != null)
                    {
                        // Edit layers of the line type decide availability here; a first scene
                        // with no such layer leaves the command disabled.
                        List<RalteTec.Scene3D.G3DLayer> layerlist = tmpscene.GetEditLayer(EditLayerType.LineLayer);
                        if (layerlist != null && layerlist.Count > 0)
                        {
                            bvis = true;
                        }
                    }
                }
            }
            // Both true and false results are reported, so availability follows the active view as
            // it changes.
            hk.PluginContainer.PluginEnable(this, bvis);
            #endregion
        }

        /// <summary>
        /// 提示
        /// </summary>
        public string Tooltip
        {
            get { return Properties.Resources.String_CreateHorizontalSursByLine; }
        }

        #endregion
    }
}
