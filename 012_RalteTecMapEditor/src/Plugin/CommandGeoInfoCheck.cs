/*
 * Opens the GeoInfoCheck dialog modally for the MapControl of the active map view. OnCreate keeps
 * a non-null hook and subscribes to its state changes. OnClick requires that stored hook and an
 * active map view, and otherwise does nothing. On each state change the handler passes the
 * BasTool, Map_Document, View_Map and Map_Layer flags to DesktopStateManager.SetPluginEnable.
 */
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using System.Drawing;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GeoMap;
using RalteTec.WorkSpaceEngine;
using RalteTec.GeoObjects;

namespace RalteTec.MapEditor.Plugin
{
    public class CommandGeoInfoCheck : ICommand, IPlugin
    {
        /// <summary>
        /// Stays null until OnCreate receives a non-null hook; OnClick checks for this case.
        /// </summary>
        private IApplication app;

        #region ICommand 成员
        /// <summary>
        /// 此命令的图片
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                // The _32 image is used in ribbon mode, and the _16 image otherwise.
                return PluginEngine.Application.IsRibbon ? Properties.Resources.Png_GeoInfoCheck_32 : Properties.Resources.Png_GeoInfoCheck_16;
            }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get { return Resources.String_GeomInfoCheck + "(&I)"; }
        }
        /// <summary>
        /// 类别
        /// </summary>
        public string Category
        {
            get { return Resources.String_Tools; }
        }
        /// <summary>
        /// 是否被勾选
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
        ///消息 
        /// </summary>
        public string Message
        {
            get { return Resources.String_GeomInfoCheck; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            // Without an override, ToString gives the full type name, so that is the command's
            // name.
            get { return ToString(); }
        }
        /// <summary>
        /// 提示
        /// </summary>
        public string Tooltip
        {
            get { return Resources.String_GeomInfoCheck; }
        }
        /// <summary>
        /// 在加载时触发的事件，处理插件加载事件
        /// </summary>
        /// <param name="hook">主体接口</param>
        public void OnCreate(IApplication hook)
        {
            // A null hook is ignored, which leaves app null and no handler subscribed.
            if (hook != null)
            {
                this.app = hook;
                app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        /// <summary>
        /// 单击的对应的响应事件
        /// </summary>
        public void OnClick()
        {
            // The app null check also covers the case where OnCreate got a null hook.
            if (this.app != null && app.ActiveContentsView is IMapContentsView)
            {
                GISControl.MapControl theMapControl = (app.ActiveContentsView as IMapContentsView).MapControl;
                // The dialog is disposed when the modal ShowDialog returns, and its result is not
                // used.
                using (GeoInfoCheck dlg = new GeoInfoCheck(theMapControl))
                {
                    dlg.ShowDialog();
                }
            }
        }
        #endregion
        /// <summary>
        /// 根据主体状态是否改变改变此按钮的状态
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">主体改变的状态信息</param>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Requires the Map_Layer flag as well, which ChangeThemePos does not.
            DesktopStateManager.SetPluginEnable(app, this, e, StateEnum.BasTool | StateEnum.Map_Document | StateEnum.View_Map | StateEnum.Map_Layer, false);
        }
    }
}
