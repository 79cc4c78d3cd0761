/*
 * Turns the active map control into a line selector: a click opens or activates the selection-set
 * view and installs a SelectData tool limited to SelectDataType.Line. The tool's StateChanged
 * events are relayed into the application's StateManager, so every selection change raises a state
 * change, which also reaches this command's own handler. That handler calls
 * DesktopStateManager.SetPluginEnable with Line_Editable rather than the Line_Active used by the
 * input-line commands. OnCreate must run before OnClick because it supplies the hook.
 */
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.WorkSpace.Plugin;
using RalteTec.WorkSpaceEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 选择线对象
    /// </summary>
    public class SelectLin : ICommand
    {
        /// <summary>
        /// Application hook set by OnCreate and used by OnClick and both event handlers.
        /// </summary>
        IApplication hk = null;

        public System.Drawing.Bitmap Bitmap
        {
            get {
                // Returns the 32-pixel icon when Application.IsRibbon is true and the 16-pixel
                // icon otherwise.
                if (Application.IsRibbon)
                {
                    return RalteTec.Desktop.Resources.Png_SelectLinItem_32;
                }
                else
                {
                    return RalteTec.Desktop.Resources.Png_SelectLinItem_16;
                }
            }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_SelectLine + "(&S)"; }
        }

        public string Category
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_LineEdit; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_SelectLine; }
        }

        public string Name
        {
            get { return "SelectLin"; }
        }

        public void OnClick()
        {
            // Stops before touching the selection-set view unless a map contents view is active.
            if (hk.ActiveContentsView == null
                || !(hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView))
                return;
            // Runs before the tool is installed, so the selection-set view exists when the tool
            // starts reporting changes.
            CommMethods.CreateOrActiveSelectSetView(hk, false);

            MapControl mapContrl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
            
            // Each click builds a new SelectData with its own StateChanged subscription.
            SelectData selectTool = new SelectData(mapContrl, null, RalteTec.GeoMap.SelectDataType.Line);
            selectTool.StateChanged += new ToolStateChangedHandler(tool_StateChanged);
            // Unlike the input-line commands, this click does not call Focus on the map.
            mapContrl.SetBasTool(selectTool);
        }

        void tool_StateChanged(object sender, object e)
        { 
            // Raises a state change with this command as sender and a new, empty StateEventArgs,
            // so every StateChangedEvent subscriber runs again, this command's own handler
            // included.
            hk.StateManager.OnStateChanged(this, new StateEventArgs());
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Uses Line_Editable, not Line_Active, when passing each state change on.
            DesktopStateManager.SetPluginEnable(hk, this, e, RalteTec.PluginEngine.StateEnum.Line_Editable, true);
        }


        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_SelectLine; }
        }
    }
}
