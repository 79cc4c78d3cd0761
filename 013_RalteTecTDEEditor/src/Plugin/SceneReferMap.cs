/*
 * Command that opens the form relating the 3D scene to 2D maps through SceneReferHelp. Its Enabled
 * property is a constant false. Availability is instead set through the plugin container, which
 * this class updates on every application state change once OnCreate has stored the application.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 三维关联二维工具
    /// </summary>
    public class SceneReferMap : ICommand
    {
        private IApplication hk = null;
        #region ICommand 接口

        /// <summary>
        /// Bitmap图片
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                // The 16-pixel image is used outside ribbon mode and the 32-pixel one in ribbon
                // mode.
                if (!Application.IsRibbon)
                {
                    return global::RalteTec.Desktop.Resources.Png_SceneReferMap_16;
                }
                return global::RalteTec.Desktop.Resources.Png_SceneReferMap_32;

            }
        }

        /// <summary>
        /// caption
        /// </summary>
        public string Caption
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_RelateScene; }
        }

        /// <summary>
        /// 菜单的路径
        /// </summary>
        public string Category
        {
            get
            {
                return RalteTec.TDEEditor.Plugin.Properties.Resources.String_Edit3D;
            }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Checked
        {
            get { return false; }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool Enabled
        {
            get { return false; }
        }

        /// <summary>
        /// 提示
        /// </summary>
        public string Message
        {
            get { return Plugin.Properties.Resources.String_RelateScene; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return "SceneReferMap"; }
        }

        /// <summary>
        /// 工具被点击
        /// </summary>
        public void OnClick()
        {
            // Until OnCreate receives a non-null application, a click does nothing.
            if (hk != null)
            {
                SceneReferHelp.ShowSceneReferForm(hk);
            }
        }

        /// <summary>
        /// 当plugin被加载时调用
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                // The state handler is subscribed only after hk is set, so it can use hk without a
                // null check.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enble = false;
            // The command becomes enabled only when the active view is a scene contents view, its
            // SceneControl exists and SceneReferHelp finds at least one map control. The is test
            // also rules out a null view.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                SceneControl sceneCtrl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;

                if (sceneCtrl != null && SceneReferHelp.GetMapControls(hk).Count > 0)
                {
                    enble = true;
                }
            }
            // This runs on every state change, so an enabled command is disabled again as soon as
            // any condition fails.
            hk.PluginContainer.PluginEnable(this, enble);
        }

        /// <summary>
        /// 工具提示
        /// </summary>
        public string Tooltip
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_RelateScene; }
        }

        #endregion
    }
}
