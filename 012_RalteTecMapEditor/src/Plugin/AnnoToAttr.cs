/*
 * Adds an editor command that turns annotations into attribute fields. When the active view is a
 * map view, it builds an AnnToFieldTool on that view's MapControl and runs AnnToField once.
 * OnCreate keeps the application hook and subscribes to state changes. Each change is forwarded to
 * DesktopStateManager.SetPluginEnable with StateEnum.Ann_Active, the same state the point-layer
 * command uses. OnClick expects OnCreate to have already stored a non-null hook.
 */
using System.Drawing;

using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 注记生成属性
    /// 逐个注记添加属性字段的工具
    /// </summary>
    public class AnnoToAttr : ICommand
    {
        /// <summary>
        /// Set by OnCreate. It stays null if OnCreate was never called or was called with null.
        /// </summary>
        private IApplication app = null;
        #region ICommand 成员 属性
        public Bitmap Bitmap
        {
            //获取本按钮的图片
            get { return Desktop.Resources.Png_AnnoToAttr_16; }
        }
        public string Caption
        {
            get { return Properties.Resources.String_MakeAnnAsAtt + "(&E)"; }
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
            // This getter is a constant false. Enablement otherwise appears only through the state
            // handler hooked up in OnCreate.
            get { return false; }
        }
        public string Message
        {
            get { return Properties.Resources.String_MakeAnnAsAtt; }
        }
        public string Name
        {
            // With no ToString override, this yields the full type name
            // RalteTec.MapEditor.Plugin.AnnoToAttr.
            get { return this.ToString(); }
        }
        public string Tooltip
        {
            get { return Properties.Resources.String_MakeAnnAsAtt; }
        }
        #endregion

        #region ICommand 成员 方法
        public void OnClick()
        {
           
            //实现注记生成属性工具
            if (this.app.ActiveContentsView != null && this.app.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (this.app.ActiveContentsView as IMapContentsView).MapControl;
                // The tool is built per click on the current view's MapControl, so switching views
                // between clicks targets the newly active map.
                AnnToFieldTool annFieldTool = new AnnToFieldTool(mapControl);
                annFieldTool.AnnToField();
            }
        }


        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;

                // The handler is added once for each OnCreate call. Calling OnCreate twice would
                // run StateManager_StateChangedEvent twice per state change.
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
