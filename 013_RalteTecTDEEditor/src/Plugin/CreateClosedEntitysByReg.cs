/*
 * Provides a 3D-modeling command that opens the model creation dialog in its
 * closed-surfaces-by-region mode. OnCreate stores the host application and subscribes to its
 * state-change event. From then on, each state change re-runs a chain of checks, and the command
 * is enabled only when the active view is a 3D scene whose first scene has at least one editable
 * region layer. OnClick repeats the view and scene-control checks before showing the dialog
 * modally, so a click with no scene open does nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 区创建封闭实体命令
    /// </summary>
    public class CreateClosedEntitysByReg : ICommand, IPlugin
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
            get { return Properties.Resources.Png_CreateClosedEntitysByReg_16; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get { return Properties.Resources.String_CreateClosedEntitysByReg; }
        }

        /// <summary>
        /// 选中
        /// </summary>
        public bool Checked
        {
            // Always false, so the command never appears in a checked state.
            get { return false; }
        }
        /// <summary>
        /// 目录
        /// </summary>
        public string Category
        {
            get { return Properties.Resources.String_3DModeling; }
        }
        /// <summary>
        /// 可用
        /// </summary>
        public bool Enabled
        {
            // Fixed at false; the command's availability is instead pushed to the plugin container
            // by the state-change handler below.
            get { return false; }
        }

        /// <summary>
        /// 消息
        /// </summary>
        public string Message
        {
            get { return Properties.Resources.String_CreateClosedEntitysByReg; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            // Fixed identifier string, while the caption, message and tooltip are read from
            // resources.
            get { return "CreateClosedEntitysByReg"; }
        }
        /// <summary>
        /// 响应点击命令，打开创建模型窗口
        /// </summary>
        public void OnClick()
        {
            // Every link from host to active view must exist, and the view must be a scene view;
            // otherwise the click is ignored.
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView) 
            //判断有没有三维场景视图
            {
                RalteTec.PluginEngine.ISceneContentsView sceneContentsView = hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView;
                RalteTec.Scene3D.SceneControl sceneControl = sceneContentsView.SceneControl;
                if (sceneControl != null)
                {
                    // The dialog receives the pipe geometry type together with the
                    // closed-surfaces-by-region mode.
                    GeoObjects.GeomType arg = RalteTec.GeoObjects.GeomType.GeomPipe;
                    // The using block disposes the form once the modal ShowDialog returns, so each
                    // click builds a fresh dialog.
                    using (Create3DModelForm form = new Create3DModelForm(hk, sceneControl, Create3DModelType.CreateClosedSursByReg, arg))
                    {
                        form.Text = RalteTec.TDEEditor.Plugin.Properties.Resources.String_CreateClosedEntitysByReg;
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
                // The handler is attached only after hk is set, so when it runs, hk is already
                // non-null.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            #region 设置插件可见和不可见
            // Starts disabled; only an unbroken chain of checks ending in a non-empty list of
            // region edit layers turns it on.
            bool bvis = false;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                RalteTec.Scene3D.SceneControl Scenecontrol = (hk.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;
                if (Scenecontrol != null)
                {
                    // Only the scene at index 0 is examined; layers in any other scene do not
                    // affect availability.
                    RalteTec.Scene3D.Scene tmpscene = Scenecontrol.GetScene(0);
                    if (tmpscene != null)
                    {
                        List<RalteTec.Scene3D.G3DLayer> layerlist = tmpscene.GetEditLayer(EditLayerType.RegionLayer);
                        if (layerlist != null && layerlist.Count > 0)
                        {
                            bvis = true;
                        }
                    }
                }
            }
            // Runs on every state change with either result, so the command is switched back off
            // when the view changes away from a qualifying scene.
            hk.PluginContainer.PluginEnable(this, bvis);
            #endregion
        }

        /// <summary>
        /// 提示
        /// </summary>
        public string Tooltip
        {
            get { return Properties.Resources.String_CreateClosedEntitysByReg; }
        }

        #endregion
    }
}
