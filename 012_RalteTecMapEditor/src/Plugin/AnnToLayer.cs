/*
 * Adds an editor command that generates a point layer from annotations on the active map view.
 * When clicked, it builds a GenPntByAnnTool on that view's MapControl and calls GenPntByAnn once.
 * OnCreate stores the application hook and subscribes to its state manager. Every state change is
 * then passed to DesktopStateManager.SetPluginEnable together with StateEnum.Ann_Active. OnCreate
 * must have run with a non-null hook before OnClick, because OnClick reads app without a null
 * check.
 */
using System.Drawing;

using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 注记生成点图层
    /// 按注记生成点图层
    /// </summary>
    public class AnnToLayer : ICommand
    {
        /// <summary>
        /// Assigned only in OnCreate, and left null when OnCreate receives a null hook.
        /// </summary>
        private IApplication app = null;
        #region ICommand 成员 属性
        public Bitmap Bitmap
        {
            get { return Desktop.Resources.Png_AnnToLayer_16; }
        }
        public string Caption
        {
            get { return Properties.Resources.String_GeneratePointLayer + "(&G)"; }
        }
        public string Category
        {
            get { return Properties.Resources.String_PointEdit; }
        }
        public bool Checked
        {
            get { return false; }
        }
        public bool Enabled
        {
            // This getter always reports false. The only other enablement code in this class is
            // the state-change handler that OnCreate registers.
            get { return false; }
        }
        public string Message
        {
            //命令初始化时默认的提示信息
            get { return Properties.Resources.String_GeneratePointLayer; }
        }
        public string Name
        {
            // Object.ToString is not overridden in this class, so this returns the full type name,
            // RalteTec.MapEditor.Plugin.AnnToLayer.
            get { return this.ToString(); }
        }
        public string Tooltip
        {
            get { return Properties.Resources.String_GeneratePointLayer; }
        }
        #endregion

        #region ICommand 成员 方法
        public void OnClick()
        {
           

            // The type test also rejects a null view, so any view that is not a map view is
            // ignored without a message.
            if (this.app.ActiveContentsView != null && this.app.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (this.app.ActiveContentsView as IMapContentsView).MapControl;
                // A new tool is created on each click, so no tool instance is shared between runs.
                GenPntByAnnTool genPntByAnn = new GenPntByAnnTool(mapControl);
                genPntByAnn.GenPntByAnn();
            }
        }


        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;

                hook.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        #endregion
        /// <summary>
        /// 切换状态的时候，改变本插件按钮的可用状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            DesktopStateManager.SetPluginEnable(app, this, e, StateEnum.Ann_Active);
        }
    }
}
