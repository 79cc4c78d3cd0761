/*
 * Exposes a command for joining annotation text to the plugin host. When clicked, it installs a
 * ConnectAnnTextTool on the MapControl of the active map view. OnCreate stores the host
 * application and subscribes to state changes. Each change is forwarded to
 * DesktopStateManager.SetPluginEnable with the Ann_Editable flag, the same flag CutString uses for
 * the opposite operation. OnCreate must run with a non-null hook before OnClick.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor.Plugin
{
    public class LinkString : ICommand, IPlugin
    {
        IApplication app = null;

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_LinkString_16
                    ;
            }
        }

        public string Caption
        {
            get
            {
                // "(&L)" sets L as the access key.
                return Properties.Resources.String_JoinString + "(&L)";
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
                // The getter returns false in every case.
                return false;
            }
        }

        public string Message
        {
            get { return Properties.Resources.String_JoinString; }
        }

        public string Name
        {
            get
            {
                // There is no override, so the result is RalteTec.MapEditor.Plugin.LinkString.
                return this.ToString();
            }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_JoinString; }
        }

        public void OnClick()
        {
            // The click does nothing unless the active view is an IMapContentsView.
            if (app.ActiveContentsView != null && app.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;
                // A new tool is built on each click from the map control alone and installed
                // through SetBasTool; no text is joined inside this method.
                ConnectAnnTextTool tool = new ConnectAnnTextTool(mapControl);
                mapControl.SetBasTool(tool);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;
                // Calling this again with a non-null hook subscribes the handler again.
                app.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // This forwards the state change with the Ann_Editable flag.
            DesktopStateManager.SetPluginEnable(app, this, e, StateEnum.Ann_Editable, false);
        }
    }
}
