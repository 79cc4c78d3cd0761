/*
 * Command plugin that, when clicked while a map view is active, calls
 * LineTopoCheckError.LinArc2Reg on that view's map control and then refreshes the control.
 * OnCreate stores the application hook and subscribes to state changes, and each change goes to
 * DesktopStateManager.SetPluginEnable, keyed to StateEnum.Line_Active. OnClick relies on OnCreate
 * having run with a non-null hook.
 */
using RalteTec.PluginEngine;
using System.Drawing;
using RalteTec.GISControl;
namespace RalteTec.MapEditor.Plugin
{
    public class LineToReg : ICommand, IPlugin
    {
        /// <summary>
        /// Set only by OnCreate with a non-null hook; OnClick uses it without a null check.
        /// </summary>
        IApplication hk = null;

        #region ICommand Members

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_LineToRegion_16; }
        }

        public string Caption
        {
            get { return Properties.Resources.String_LineToArcPolygon + "(&G)"; }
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
            get { return Properties.Resources.String_LineToArcPolygon; }
        }

        public string Name
        {
            get { return "LineToReg"; }
        }

        public void OnClick()
        {
            // Any view that is not an IMapContentsView, or no active view, makes the click do
            // nothing.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl mapCtrl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // The conversion is a static call that takes the map control as given by the view;
                // the null test below guards only the refresh.
                LineTopoCheckError.LinArc2Reg(mapCtrl);
                if (mapCtrl != null)
                {
                    // Refreshes so the converted result is shown.
                    mapCtrl.TryRefresh();
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                // Each OnCreate call with a non-null hook adds another handler to the event.
                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Hands the enable decision for this command to DesktopStateManager on every state
            // change.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_LineToArcPolygon; }
        }


        #endregion
    }
} 
