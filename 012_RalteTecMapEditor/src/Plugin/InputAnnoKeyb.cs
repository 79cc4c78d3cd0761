/*
 * Exposes the keyboard annotation input command to the plugin host. When clicked, it installs an
 * InputAnn tool in CrtPntType.AnnKeyBoard mode on the active MapControl and then focuses that
 * control. OnCreate keeps the host application and subscribes to its state manager. Each state
 * change is forwarded to DesktopStateManager.SetPluginEnable with the Ann_Active flag. OnCreate
 * must have run with a non-null hook before any click.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor.Plugin
{
    public class InputAnnoKeyb : ICommand, IPlugin
    {
        IApplication app = null;

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_InputAnnoKeyb_16
                    ;
            }
        }

        public string Caption
        {
            get
            {
                // "(&K)" makes K the access key.
                return Properties.Resources.String_AnnotationKeyboardInput + "(&K)";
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
                // The getter always returns false and reads no state.
                return false;
            }
        }

        public string Message
        {
            get { return Properties.Resources.String_AnnotationKeyboardInput; }
        }

        public string Name
        {
            get
            {
                // This returns RalteTec.MapEditor.Plugin.InputAnnoKeyb, because no override is
                // declared.
                return this.ToString();
            }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_AnnotationKeyboardInput; }
        }

        public void OnClick()
        {
            // A null view or a non-map view fails this test, and the click does nothing.
            if (app.ActiveContentsView != null && app.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;
                // Only the mode argument, AnnKeyBoard, differs from the other InputAnn commands;
                // the second argument is null.
                InputAnn tool = new InputAnn(mapControl, null, CrtPntType.AnnKeyBoard);
                mapControl.SetBasTool(tool);
                // The map control is focused after the tool is set.
                mapControl.Focus();
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;
                // A second call with a non-null hook doubles the subscription.
                app.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // This forwards each state change with Ann_Active.
            DesktopStateManager.SetPluginEnable(app, this, e, StateEnum.Ann_Active, false);
        }
    }
}
