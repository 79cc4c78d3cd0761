/*
 * Exposes the layout annotation input command to the plugin host. When clicked, it installs an
 * InputAnn tool in CrtPntType.AnnLayout mode on the active MapControl and then gives that control
 * focus. OnCreate stores the host application and subscribes to its state manager. Every state
 * change is forwarded to DesktopStateManager.SetPluginEnable with the Ann_Active flag, the same
 * flag the other annotation input commands use.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor.Plugin
{
    public class InputLayoutAnno : ICommand, IPlugin
    {
        IApplication app = null;

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_InputLayoutAnno_16
                    ;
            }
        }

        public string Caption
        {
            get
            {
                // "(&L)" sets L as the access key.
                return Properties.Resources.String_PageAnnotation + "(&L)";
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
                // The getter returns false whatever the state.
                return false;
            }
        }

        public string Message
        {
            get { return Properties.Resources.String_PageAnnotation; }
        }

        public string Name
        {
            get
            {
                // No override is declared, so this gives
                // RalteTec.MapEditor.Plugin.InputLayoutAnno.
                return this.ToString();
            }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_PageAnnotation; }
        }

        public void OnClick()
        {
            // With no view, or with a view that is not a map view, the click has no effect.
            if (app.ActiveContentsView != null && app.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;
                // AnnLayout is the only difference from the other InputAnn commands; the second
                // argument is null.
                InputAnn tool = new InputAnn(mapControl, null, CrtPntType.AnnLayout);
                mapControl.SetBasTool(tool);
                // Focus follows the tool change.
                mapControl.Focus();
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;
                // Repeated calls with a non-null hook add repeated subscriptions.
                app.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // This forwards the state event with the Ann_Active flag.
            DesktopStateManager.SetPluginEnable(app, this, e, StateEnum.Ann_Active, false);
        }
    }
}
