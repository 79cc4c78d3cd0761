/*
 * Exposes a find-and-replace command for annotation text to the plugin host. When clicked, it
 * builds a FindAndReplaceTool from the host application and the active MapControl, then calls
 * FindAndReplace at once instead of installing the tool on the map. OnCreate stores the host and
 * subscribes to state changes. Each change is forwarded to DesktopStateManager.SetPluginEnable
 * with the Ann_Visible flag, unlike the Ann_Editable flag used by the text-editing commands.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor.Plugin
{
    public class FindAndReplaceAnnText : ICommand, IPlugin
    {
        IApplication app = null;

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_FindAndReplaceAnnText_16
                    ;
            }
        }

        public string Caption
        {
            get
            {
                // "(&F)" marks F as the access key.
                return Properties.Resources.String_StringFindReplace + "(&F)";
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
            get { return Properties.Resources.String_StringFindReplace; }
        }

        public string Name
        {
            get
            {
                // This yields the full type name RalteTec.MapEditor.Plugin.FindAndReplaceAnnText,
                // since no override is declared.
                return this.ToString();
            }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_StringFindReplace; }
        }

        public void OnClick()
        {
            // A missing view or a non-map view makes the click a no-op.
            if (app.ActiveContentsView != null && app.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;
                // The tool is given app as well as the map control, so app must already be set by
                // OnCreate. FindAndReplace runs during the click, and the tool is not kept
                // afterwards.
                FindAndReplaceTool tool = new FindAndReplaceTool(app, mapControl);
                tool.FindAndReplace();
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;
                // Each non-null hook adds one more subscription.
                app.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // This forwards the state event with the Ann_Visible flag.
            DesktopStateManager.SetPluginEnable(app, this, e, StateEnum.Ann_Visible, false);
        }
    }
}
