/*
 * Provides the map print command to the plugin host. After OnCreate stores the application, the
 * state-change and contents-view-change handlers keep the command enabled only while a map
 * contents view is showing. OnClick checks again for a map view, registers the application with
 * MapManager and asks the map editor function to run the operation keyed "Print". If no editor
 * function is found, nothing happens.
 */
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GISControl;
using System.Drawing;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 布局地图命令
    /// </summary>
    public class RunPrint : RalteTec.PluginEngine.ICommand
    {
        private IApplication app = null;

        #region ICommand 成员
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // Only the 16-pixel image is returned, in ribbon mode and in menu mode alike.
                return RalteTec.Desktop.Resources.Png_RunPrint_16;
            }
        }

        public string Caption
        {
            get
            {
                return Resources.String_Print;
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
                // Constant false; the command is switched on and off through PluginEnable in the
                // handlers.
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Resources.String_Print;
            }
        }

        public string Name
        {
            get
            {
                return "RunPrint";
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // The stored host is what both handlers and OnClick use later.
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
            // The new view from the event is tested, so the command follows the view that was just
            // activated.
            this.app.PluginContainer.PluginEnable(this, contentsView is IMapContentsView);
        }

        /// <summary>
        /// 切换状态
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (this.app != null)
            {
                // This handler has no view argument, so it checks the application's current
                // contents view.
                IMapContentsView vw = this.app.ActiveContentsView as IMapContentsView;
                this.app.PluginContainer.PluginEnable(this, vw != null);
            }
        }

        public void OnClick()
        {
            // The click exits at once unless a map view is active.
            if (!CommMethods.IsMapView(this.app)) return;
            MapManager.SetApplication(this.app);

            IFunction fun = CommMethods.GetMapEditorFunction(this.app);
            if (fun == null) return;
            // The editor function receives "Print" as its operation key with an empty argument
            // string.
            fun.Invoke("Print", "");
        }
        
        public string Tooltip
        {
            get
            {
                // The tooltip shows the map-print category text, while Caption and Message show
                // the print text.
                return Resources.String_MapPrint;
            }
        }
        #endregion
    }
}
