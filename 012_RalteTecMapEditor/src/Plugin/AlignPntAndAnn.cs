/*
 * Exposes a point-editing command to the plugin host through ICommand and IPlugin. The host gets
 * an icon, captions and fixed flag values, and a click installs an AlignPntTool on the MapControl
 * of the active map view. OnCreate stores the host application and subscribes to its state
 * manager, so it must run with a non-null hook before OnClick. Every state change is forwarded to
 * DesktopStateManager.SetPluginEnable with the Map_Ani_Point flag.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor.Plugin
{
    public class AlignPntAndAnn : ICommand, IPlugin
    {
        IApplication app = null;

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_AlignPntAndAnn_16
                    ;
            }
        }

        public string Caption
        {
            get
            {
                // In Windows Forms menu text the ampersand marks the next letter as the access
                // key, so "(&A)" shows an underlined A.
                return Properties.Resources.String_AlignCoordinate + "(&A)";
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
                // The getter returns false every time and reads no state.
                return false;
            }
        }

        public string Message
        {
            get { return Properties.Resources.String_AlignCoordinate; }
        }

        public string Name
        {
            get
            {
                // This class declares no ToString override, so the result is the full type name,
                // RalteTec.MapEditor.Plugin.AlignPntAndAnn.
                return this.ToString();
            }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_VerticalAlignLeft; }
        }

        public void OnClick()
        {
            // The is test is also false for a null view, so a click with no view or a non-map view
            // does nothing. app is used unchecked, so OnCreate must have stored it first.
            if (app.ActiveContentsView != null && app.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;
                // A fresh tool is built on each click. The command does no alignment itself; it
                // only installs the tool via SetBasTool.
                AlignPntTool tool = new AlignPntTool(mapControl);
                mapControl.SetBasTool(tool);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;
                // Each call with a non-null hook adds one more subscription. A null hook leaves
                // app null and subscribes nothing.
                app.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // This runs on every state change and passes this command, the event data and
            // Map_Ani_Point through to SetPluginEnable.
            DesktopStateManager.SetPluginEnable(app, this, e, StateEnum.Map_Ani_Point, false);
        }
    }
}
