/*
 * Exposes a command for changing annotation display parameters to the plugin host. When clicked,
 * it installs a ModifyGraphParamTool on the active MapControl, built from the host application and
 * restricted to SelectDataType.enumAnnotation. OnCreate stores the host application and subscribes
 * to its state manager. Each state change is forwarded to DesktopStateManager.SetPluginEnable with
 * the Ann_Editable flag. The tool needs app, so OnCreate must have run first.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor.Plugin
{
    public class ModifyAnnParam : ICommand, IPlugin
    {
        IApplication app = null;

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_AnnGraphe_16
                    ;
            }
        }

        public string Caption
        {
            get
            {
                // "(&P)" gives P as the access key.
                return Properties.Resources.String_ModifyAnnParm + "(&P)";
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
                // The getter is a fixed false.
                return false;
            }
        }

        public string Message
        {
            get { return Properties.Resources.String_ModifyAnnParm; }
        }

        public string Name
        {
            get
            {
                // With no override, this is RalteTec.MapEditor.Plugin.ModifyAnnParam.
                return this.ToString();
            }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_ModifyAnnParm; }
        }

        public void OnClick()
        {
            // If there is no view, or the view is not a map view, the click has no effect.
            if (app.ActiveContentsView != null && app.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;
                // The tool receives the application and the map control, and enumAnnotation
                // restricts it to annotation data. The tool is installed rather than run.
                ModifyGraphParamTool tool = new ModifyGraphParamTool(app, mapControl, SelectDataType.enumAnnotation);
                mapControl.SetBasTool(tool);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;
                // Each non-null hook adds another subscription.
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
