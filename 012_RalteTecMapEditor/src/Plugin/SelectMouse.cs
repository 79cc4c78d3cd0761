/*
 * Provides a command that, in a map view, opens or activates the select-set view and makes the map
 * control's active tool a SelectData tool built with the none data type and no select shape
 * argument. OnCreate keeps the application and subscribes to state changes. The handler enables
 * the command when any line, polygon, point or annotation layer check passes. Changes reported by
 * the tool are relayed as a new application-wide state event.
 */
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    public class SelectMouse : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        /// <summary>
        /// Stored by OnCreate only when the hook is non-null; OnClick assumes it has been set.
        /// </summary>
        private IApplication hk;
        public System.Drawing.Bitmap Bitmap
        {
            get
            {                
                // Ribbon layouts get the 32-pixel icon and other layouts get the 16-pixel one.
                if (!Application.IsRibbon)
                {
                    return RalteTec.Desktop.Resources.Png_MouseLug_16;
                }
                else
                {
                    return RalteTec.Desktop.Resources.Png_MouseLug_32;
                }
                
            }
        }
        public string Caption
        {
            get
            {
                return Resources.String_MouseLug + "(&M)";
            }
        }

        public string Category
        {
            get
            {
                return Resources.String_CommonEdit;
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
                return false;
            }
        }

        public string Message
        {
            get
            {

                return Resources.String_MouseLug;
            }
        }

        public string Name
        {
            get
            {
                return "EditSelect";
            }
        }

        public void OnClick()
        {
            // Non-map views fail the is test, so the click leaves the current tool in place.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                CommMethods.CreateOrActiveSelectSetView(hk, false);

                MapControl mapControl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;

                SelectData tool = new SelectData
                (
                    mapControl,
                    null,
                    GeoMap.SelectDataType.SelectDataType_None
                );
                tool.StateChanged += new ToolStateChangedHandler(tool_StateChanged);
                // The tool is wired to the state relay before it becomes the active tool.
                mapControl.SetBasTool(tool);
            }
        }

        private void tool_StateChanged(object sender, object e)
        {
            // A new StateEventArgs is used, so results cached on an earlier event's args are not
            // reused.
            hk.StateManager.OnStateChanged(this, new StateEventArgs());
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        public string Tooltip
        {
            get
            {
                return Resources.String_MouseLug;
            }
        }

        /// <summary>
        /// With isAnd false, the command is enabled as soon as one of the requested layer checks
        /// finds a layer.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, RalteTec.PluginEngine.StateEventArgs e)
        {
            RalteTec.MapEditor.Plugin.DesktopStateManager.SetPluginEnable(
                hk, this, e, StateEnum.Line | StateEnum.Polygon | StateEnum.Pnt
                | StateEnum.Ann, false);
        }
    }
}
