/*
 * Exposes a command for editing annotation text to the plugin host. When clicked, it installs a
 * ModifyAnnTextTool, built from the host application and the active MapControl, on that control.
 * OnCreate stores the host application and subscribes to state changes. Each change is forwarded
 * to DesktopStateManager.SetPluginEnable with the Ann_Editable flag. OnCreate must be called with
 * a non-null hook before OnClick, because app is used without a check.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor.Plugin
{
    public class ModifyString : ICommand, IPlugin
    {
        IApplication app = null;

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_AnnStr_16
                    ;
            }
        }

        public string Caption
        {
            get
            {
                // "(&R)" makes R the access key.
                return Properties.Resources.String_ModifyString + "(&R)";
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
            get { return Properties.Resources.String_ModifyString; }
        }

        public string Name
        {
            get
            {
                // This gives RalteTec.MapEditor.Plugin.ModifyString, since no override is
                // declared.
                return this.ToString();
            }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_ModifyString; }
        }

        public void OnClick()
        {
            // A missing view or a non-map view makes the click a no-op.
            if (app.ActiveContentsView != null && app.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;
                // The tool receives app as well as the map control, and SetBasTool installs it;
                // the text is edited later through the tool.
                ModifyAnnTextTool tool = new ModifyAnnTextTool(app, mapControl);
                mapControl.SetBasTool(tool);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;
                // Repeated calls with a non-null hook add repeated handlers.
                app.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // This forwards each state change with the Ann_Editable flag.
            DesktopStateManager.SetPluginEnable(app, this, e, StateEnum.Ann_Editable, false);
        }
    }
}
