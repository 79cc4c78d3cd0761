/*
 * Provides the layout-map-setting command to the plugin host. The host reads the display
 * properties, calls OnCreate once with the application, and calls OnClick when the command is
 * used. OnCreate stores the application and subscribes to the state-change and
 * contents-view-change events. Both handlers push the enabled state to the plugin container, and
 * it is true only while a map contents view is shown. OnClick passes the work to the map editor
 * function under the key "LayoutMapSetting".
 */
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using System.Drawing;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 布局地图设置
    /// </summary>
    public class LayoutMapSetting : RalteTec.PluginEngine.ICommand
    {
        private IApplication app = null;

        #region ICommand 成员
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // Ribbon mode uses the 32-pixel resource and menu mode the 16-pixel one.
                if (RalteTec.PluginEngine.Application.IsRibbon)
                    return RalteTec.Desktop.Resources.Png_PrintSetting_32;
                else
                    return RalteTec.Desktop.Resources.Png_PrintSetting_16;
            }
        }

        public string Caption
        {
            get
            {
                // Ribbon mode shows the shorter layout-setting caption, while menus show the full
                // text that Message and Tooltip also return.
                if (Application.IsRibbon)
                    return Resources.String_LayoutSetting;
                else
                    return Resources.String_LayoutMapSetting;
            }
        }

        public string Category
        {
            get
            {
                return Resources.String_MapPrint;
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                // This is fixed at false; the live enabled state comes from the PluginEnable calls
                // in the two event handlers.
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Resources.String_LayoutMapSetting;
            }
        }

        public string Name
        {
            get
            {
                return "LayoutMapSetting";
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // The host is stored first, and both handlers read it through this field when the
            // events fire later.
            this.app = hook;
            if (this.app != null)
                this.app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            hook.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
        }

        /// <summary>
        /// 切换显示内容
        /// </summary>
        /// <param name="contentsView"></param>
        /// <param name="oldContentsView"></param>
        void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            // The view passed with the event is tested, not the application's active view, so the
            // state follows the view being switched to.
            this.app.PluginContainer.PluginEnable(this, contentsView is IMapContentsView);
        }

        /// <summary>
        /// 切换状态
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (this.app != null)
            {
                // A state change carries no view, so the active view is tested instead; a null or
                // non-map view disables the command.
                IMapContentsView vw = this.app.ActiveContentsView as IMapContentsView;
                this.app.PluginContainer.PluginEnable(this, vw != null);
            }
        }

        public void OnClick()
        {
            // The map-view test is repeated at click time, and without a map view the click does
            // nothing.
            if (!CommMethods.IsMapView(this.app)) return;
            // The application is registered with MapManager before the editor function is fetched
            // and invoked.
            MapManager.SetApplication(this.app);

            IFunction fun = CommMethods.GetMapEditorFunction(this.app);
            if (fun == null) return;
            // The key string selects the operation inside the editor function, and the argument
            // string is empty.
            fun.Invoke("LayoutMapSetting", "");
        }
        
        public string Tooltip
        {
            get
            {
                return Resources.String_LayoutMapSetting;
            }
        }
        #endregion
    }
}
