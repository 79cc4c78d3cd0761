/*
 * Exposes a point-editing command to the plugin host that acts at once when clicked. It does not
 * install a tool. Instead it builds a ClearRepeatPointTool on the active map view's MapControl and
 * calls ClearRepeatItem on it directly. OnCreate stores the host application and subscribes to
 * state changes, which are forwarded to DesktopStateManager.SetPluginEnable with the Map_Anno
 * flag. OnCreate must have run with a non-null hook before OnClick.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor.Plugin
{
    public class ClearReptPnt : ICommand, IPlugin
    {
        IApplication app = null;

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_ClearReptPnt_16
                    ;
            }
        }

        public string Caption
        {
            get
            {
                // "(&R)" makes R the underlined menu access key.
                return Properties.Resources.String_RemoveRepeatedPointAnn + "(&R)";
            }
        }

        public string Category
        {
            get { return Properties.Resources.String_PointEdit; }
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
                // The getter returns a constant false.
                return false;
            }
        }

        public string Message
        {
            get { return Properties.Resources.String_RemoveRepeatedPoint; }
        }

        public string Name
        {
            get
            {
                // With no override here, this is the full type name
                // RalteTec.MapEditor.Plugin.ClearReptPnt.
                return this.ToString();
            }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_RemoveRepeatedPoint; }
        }

        public void OnClick()
        {
            // A click with no view, or with a view that is not an IMapContentsView, has no effect.
            if (app.ActiveContentsView != null && app.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;
                ClearRepeatPointTool tool = new ClearRepeatPointTool(mapControl);
                // Unlike the tool-based commands, the work runs synchronously inside the click.
                // The tool is not handed to SetBasTool and is dropped when the method returns.
                tool.ClearRepeatItem();
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;
                // Calling this twice with a non-null hook subscribes the handler twice.
                app.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // This forwards the state event with the Map_Anno flag for this command.
            DesktopStateManager.SetPluginEnable(app, this, e, StateEnum.Map_Anno, false);
        }
    }
}
