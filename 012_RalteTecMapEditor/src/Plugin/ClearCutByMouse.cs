/*
 * Command plugin that, when clicked while a map view is active, installs a LineTopoCheckError tool
 * on that view's map control as its current tool. OnCreate stores the application hook and
 * subscribes to state changes, so OnCreate must run with a non-null hook before OnClick can work.
 * Each state change is passed to DesktopStateManager.SetPluginEnable, keyed to
 * StateEnum.Line_Active.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
namespace RalteTec.MapEditor.Plugin
{
    public class ClearCutByMouse : ICommand, IPlugin
    {
        /// <summary>
        /// Application hook; it stays null until OnCreate receives a non-null hook, and OnClick
        /// dereferences it without a check.
        /// </summary>
        IApplication hk = null;

        #region ICommand Members

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_ClearCutByMouse_16; }
        }

        public string Caption
        {
            get { return Properties.Resources.String_RemoveOverlayCorSelfcrossMouse + "(&S)"; }
        }

        public string Category
        {
            get { return Properties.Resources.String_LineEdit; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return Properties.Resources.String_RemoveOverlayCorSelfcrossMouse; }
        }

        public string Name
        {
            get { return "ClearCutByMouse"; }
        }

        public void OnClick()
        {
            // Only a view implementing IMapContentsView exposes a MapControl; for any other view,
            // or none, the click does nothing.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl mapCtrl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // The tool is built over the same map control it is then installed on.
                LineTopoCheckError linetopocheck = new LineTopoCheckError(mapCtrl, null);
                mapCtrl.SetBasTool(linetopocheck);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                // Every OnCreate call with a non-null hook adds one more subscription to the state
                // manager's event.
                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Runs on every state change and hands the enable decision to DesktopStateManager,
            // with this plugin, the event data and StateEnum.Line_Active.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_RemoveOverlayCorSelfcrossMouse; }
        }

        #endregion
    }
} 
