/*
 * Adds a ZoomOut command for the active map or layout view. OnCreate saves the host and subscribes
 * to its state-change event. On each event the handler computes a flag and hands it to
 * PluginContainer.PluginEnable: true for a map view with a MapControl or for a layout view, false
 * otherwise. The Enabled getter returns false. OnClick calls ZoomOut on the map view's MapControl,
 * or else on the layout control from CommFunctions when IsLayoutView holds.
 */
using System.Drawing;
using PluginEngine = RalteTec.PluginEngine;
using GISControl = RalteTec.GISControl;
using Desktop = RalteTec.Desktop;

namespace RalteTec.WorkSpace.Plugin
{
    public class ZoomOut : PluginEngine::ICommand, PluginEngine::IPlugin
    {
        /// <summary>
        /// Filled in by OnCreate and read by both OnClick and the handler.
        /// </summary>
        private PluginEngine::IApplication hk = null;

        #region ICommand 成员
        public Bitmap Bitmap
        {
            get
            {
                return Desktop::Resources.Png_ZoomOut_16;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_Zoom;
            }
        }

        public string Category
        {
            get
            {
                return Properties.Resources.String_CommonTools;
            }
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
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Properties.Resources.String_Zoom;
            }
        }

        public string Name
        {
            get
            {
                return @"";
            }
        }

        public void OnClick()
        {
            // The map view check comes first; CommFunctions is asked about a layout view only when
            // it fails.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is PluginEngine::IMapContentsView)
            {
                GISControl::MapControl mapControl = (hk.ActiveContentsView as PluginEngine::IMapContentsView).MapControl;
                mapControl.ZoomOut();
            }
            else if (CommFunctions.IsLayoutView(hk))
            {
                GISControl::LayoutControl layoutControl = CommFunctions.GetLayoutControl(hk);
                // When no layout control is returned, the click has no effect.
                if (layoutControl != null)
                {
                    layoutControl.ZoomOut();
                }
            }
        }

        public void OnCreate(PluginEngine::IApplication hook)
        {
            if (hook == null)
                return;
            else
            {
                hk = hook;

                // The handler below runs only through this subscription, so the state is driven by
                // the host's events.
                hk.StateManager.StateChangedEvent += new PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        private void StateManager_StateChangedEvent(object sender, PluginEngine.StateEventArgs e)
        {
            bool isEnable = false;
            // Example: a map view lacking a MapControl stays false, while a layout view becomes
            // true with no further check.
            if (null != hk && hk.ActiveContentsView is PluginEngine::IMapContentsView)
            {
                if (null != (hk.ActiveContentsView as PluginEngine::IMapContentsView).MapControl)
                {
                    isEnable = true;
                }
            }
            else if (null != hk && hk.ActiveContentsView is PluginEngine::ILayoutContentsView)
            {
                isEnable = true;
            }

            // Called on every event with the flag, false included, so moving to a different view
            // passes false along.
            hk.PluginContainer.PluginEnable(this, isEnable);
        }
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_Zoom;
            }
        }

        #endregion ICommand 成员
    }
}
