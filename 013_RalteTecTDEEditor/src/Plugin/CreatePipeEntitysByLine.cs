/*
 * Provides a 3D-modeling command that opens the model creation dialog to build pipe-shaped
 * entities from lines. OnCreate records the host application and registers for its state-change
 * notifications. On each notification, the command is enabled only when the active view is a 3D
 * scene whose first scene contains at least one editable line layer. OnClick re-checks the host,
 * view and scene control, then shows the dialog modally with the pipe geometry type.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;

namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 线条创建管状实体命令
    /// </summary>
    public class CreatePipeEntitysByLine : ICommand, IPlugin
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
            get { return Properties.Resources.Png_CreatePipeEntitysByLine_16; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get { return Properties.Resources.String_CreatePipeEntitysByLine; }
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
            // Always false, so the command is never shown as checked.
            get { return false; }
        }
        /// <summary>
        /// 可用
        /// </summary>
        public bool Enabled
        {
            // Always false; the command's real availability is set through PluginEnable whenever
            // the application state changes.
            get { return false; }
        }

        /// <summary>
        /// 消息
        /// </summary>
        public string Message
        {
            get { return Properties.Resources.String_CreatePipeEntitysByLine; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            // Constant command name, separate from the resource-based caption and tooltip.
            get { return "CreatePipeEntitysByLine"; }
        }
        /// <summary>
        /// 响应点击命令，打开创建模型窗口
        /// </summary>
        public void OnClick()
        {
            // All three conditions must hold: a host exists, it has an active view, and that view
            // is a scene view; otherwise the click has no effect.
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            //判断有没有三维场景视图
            {
                RalteTec.PluginEngine.ISceneContentsView sceneContentsView = hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView;
                RalteTec.Scene3D.SceneControl sceneControl = sceneContentsView.SceneControl;
                // A scene view without a scene control also leads to no dialog.
                if (sceneControl != null)
                {
                    // Pipe geometry paired with the pipe-by-line creation mode.
                    GeoObjects.GeomType arg = RalteTec.GeoObjects.GeomType.GeomPipe;
                    // Disposal through using runs after ShowDialog returns, so every click opens a
                    // new dialog instance.
                    using (Create3DModelForm form = new Create3DModelForm(hk, sceneControl, Create3DModelType.CreatePipeSursByLine, arg))
                    {
                        form.Text = RalteTec.TDEEditor.Plugin.Properties.Resources.String_CreatePipeEntitysByLine;
                        form.ShowDialog();
                    }
                }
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
                // Attaching the handler after setting hk ensures it never runs before hk is
                // available.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            #region 设置插件可见和不可见
            // Disabled by default; it becomes true only when a non-empty line edit layer list is
            // found.
            bool bvis = false;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                RalteTec.Scene3D.SceneControl Scenecontrol = (hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;
                if (Scenecontrol != null)
                {
                    // Only the first scene, index 0, is consulted when deciding availability.
                    RalteTec.Scene3D.Scene tmpscene = Scenecontrol.GetScene(0);
                    if (tmpscene != null)
                    {
                        List<RalteTec.Scene3D.G3DLayer> layerlist = tmpscene.GetEditLayer(EditLayerType.LineLayer);
                        if (layerlist != null && layerlist.Count > 0)
                        {
                            bvis = true;
                        }
                    }
                }
            }
            // The result is reported on every state change, so the command turns off again once no
            // qualifying scene is active.
            hk.PluginContainer.PluginEnable(this, bvis);
            #endregion
        }

        /// <summary>
        /// 提示
        /// </summary>
        public string Tooltip
        {
            get { return Properties.Resources.String_CreatePipeEntitysByLine; }
        }

        #endregion
    }
}
