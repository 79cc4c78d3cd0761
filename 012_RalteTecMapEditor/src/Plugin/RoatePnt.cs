/*
 * Exposes an angle-changing command for point items to the plugin host. When clicked, it installs
 * a ModifyAngleTool on the MapControl of the active map view. OnCreate stores the host application
 * and subscribes to state changes. Each change is forwarded to DesktopStateManager.SetPluginEnable
 * with the Map_Ani_Point flag, the same flag the align and copy point commands use. OnCreate must
 * have run with a non-null hook first.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor.Plugin
{
    public class RoatePnt : ICommand, IPlugin
    {
        IApplication app = null;

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_RoatePnt_16
                    ;
            }
        }

        public string Caption
        {
            get
            {
                // "(&Y)" sets Y as the access key.
                return Properties.Resources.String_ModifyAngle + "(&Y)";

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
            get { return Properties.Resources.String_ModifyAngle; }
        }

        public string Name
        {
            get
            {
                // With no override, this returns RalteTec.MapEditor.Plugin.RoatePnt.
                return this.ToString();
            }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_ModifyAngle; }
        }

        public void OnClick()
        {
            // The click has no effect unless the active view is an IMapContentsView.
            if (app.ActiveContentsView != null && app.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;
                // The tool is built from the map control alone and installed, so the rotation
                // happens through the tool, not in this method.
                ModifyAngleTool tool = new ModifyAngleTool(mapControl);
                mapControl.SetBasTool(tool);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;
                // Each call with a non-null hook adds one more subscription.
                app.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // This forwards each state change with the Map_Ani_Point flag.
            DesktopStateManager.SetPluginEnable(app, this, e, StateEnum.Map_Ani_Point, false);
        }
    }
}
