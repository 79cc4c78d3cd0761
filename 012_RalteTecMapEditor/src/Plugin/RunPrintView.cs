/*
 * Provides the print preview command to the plugin host. OnCreate keeps the application and
 * subscribes two handlers, which enable the command only while a map contents view is active.
 * OnClick checks for a map view, registers the application with MapManager and invokes the map
 * editor function with the key "PrePrintView". That key differs from the command's Name
 * "RunPrintView", so the two strings must not be treated as interchangeable.
 */
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    public class RunPrintView : RalteTec.PluginEngine.ICommand
    {
        private IApplication app = null;

        #region ICommand 成员
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // In ribbon mode the 32-pixel preview icon is used, and in menus the 16-pixel one.
                if (RalteTec.PluginEngine.Application.IsRibbon)
                    return RalteTec.Desktop.Resources.Png_PrintPreView_32;
                else
                    return RalteTec.Desktop.Resources.Png_PrintPreView_16;
            }
        }

        public string Caption
        {
            get
            {
                // Unlike the sibling commands, the caption is the same in ribbon and menu modes.
                return Resources.String_PrintPreview;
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
                // Always false; the enabled state the user sees is driven by PluginEnable in the
                // handlers.
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Resources.String_PrintPreview;
            }
        }

        public string Name
        {
            get
            {
                return "RunPrintView";
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // The reference kept here is read by both handlers and by OnClick.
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
            // The command becomes enabled when the view being switched to is a map contents view
            // and disabled for any other view.
            this.app.PluginContainer.PluginEnable(this, contentsView is IMapContentsView);
        }

        /// <summary>
        /// 切换状态
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (this.app != null)
            {
                // A null or non-map active view disables the command after a state change.
                IMapContentsView vw = this.app.ActiveContentsView as IMapContentsView;
                this.app.PluginContainer.PluginEnable(this, vw != null);
            }
        }

        public void OnClick()
        {
            // Without an active map view the click has no effect.
            if (!CommMethods.IsMapView(this.app)) return;
            MapManager.SetApplication(this.app);

            IFunction fun = CommMethods.GetMapEditorFunction(this.app);
            if (fun == null) return;
            // The editor function is called with "PrePrintView", not the Name string, and with an
            // empty argument.
            fun.Invoke("PrePrintView", "");
        }
        
        public string Tooltip
        {
            get
            {
                return Resources.String_PrintPreview;
            }
        }
        #endregion
    }
}
