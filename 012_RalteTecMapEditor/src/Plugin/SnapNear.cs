/*
 * Runs a toolbar toggle for the near snap mode of the active map control's GIS environment.
 * OnClick fetches the snap parameters, flips one bit, writes them back and raises a state event.
 * Every command subscribed to that event, this one included, then recomputes its state. This
 * command's handler fetches the parameters afresh to decide its enabled state from EnableSnaptor
 * and its check mark from the SnaptorNear bit. Fetching and storing both pass through the active
 * map view's control and fall back when there is none.
 */
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.MapEditor.Plugin.Properties;
using EditUtility = RalteTec.GeoMap.EditUtility;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// Toolbar command for snapping to a point on a line: it toggles the SnaptorNear bit.
    /// </summary>
    public class SnapNear : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
		#region
        /// <summary>
        /// Taken from OnCreate's hook unchecked; a null hook would fail at the subscription there.
        /// </summary>
        private RalteTec.PluginEngine.IApplication app;

        public System.Drawing.Bitmap Bitmap
        {
            get { return Resources.Png_SnapNear_16; }
        }

        public string Caption
        {
            get { return Resources.String_SnapPointOnLine; }
        }

        public string Category
        {
            get { return Resources.String_Setting; }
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
            get { return Resources.String_SnapPointOnLine; }
        }

        public string Name
        {
            // With no ToString override, this is the class's full type name.
            get { return this.ToString(); }
        }

        public void OnClick()
        {
            // Reads the current parameters first, so the toggle below starts from what the map
            // control currently holds.
            EditUtility.SnapDefParam param = GetParam();

            if (param != null)
            {
                // XOR toggles SnaptorNear alone and leaves the other snap flags as they were.
                param.SnaptorType ^= Snaptor.SnaptorNear;
                this.SetParam(param);
                // Raised only after SetParam has stored the new flags, so handlers that re-read
                // through GetParam see the toggled bit.
                app.StateManager.OnStateChanged(this, new StateEventArgs());
            }
        }

        public string Tooltip
        {
            get { return Resources.String_SnapPointOnLine; }
        }

        /// <summary>
        /// Subscribing here is what keeps the button's enabled and checked state in step with later
        /// state events.
        /// </summary>
        public void OnCreate(IApplication hook)
        {
            app = hook;
            app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }
        #endregion
        
        /// <summary>
        /// Nothing is cached between events; each event triggers a fresh GetParam.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, RalteTec.PluginEngine.StateEventArgs e)
        {
            bool enabled = false;
            bool checkState = false;
            EditUtility.SnapDefParam param = null;
            param = GetParam();
            if (param != null)
            {
                enabled = param.EnableSnaptor;
                // The bit test is true only when SnaptorNear is set, whatever other snap bits are
                // present.
                checkState = ((param.SnaptorType & Snaptor.SnaptorNear) == Snaptor.SnaptorNear);
            }

            app.PluginContainer.PluginEnable(this, enabled);
            app.PluginContainer.SetCommandCheckState(this, checkState);
        }

        /// <summary>
        /// 获取文件捕捉参数
        /// </summary>
        /// <returns></returns>
        private EditUtility.SnapDefParam GetParam()
        {
            // The by-ref call lets GetSnapParam fill or replace this instance. Without an active
            // map control, the unfilled default is what callers see.
            EditUtility.SnapDefParam param = new EditUtility.SnapDefParam();

            if (app != null)
            {
                RalteTec.PluginEngine.IMapContentsView activeContentView = app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView;
                if (activeContentView != null)
                {
                    if (activeContentView.MapControl != null)
                    {
                        activeContentView.MapControl.GisEnvironment.GetSnapParam(ref param);
                    }
                }
            }
            return param;
        }

        /// <summary>
        /// 设置文件捕捉参数
        /// </summary>
        /// <param name="param"></param>
        private void SetParam(EditUtility.SnapDefParam param)
        {
            // When no map view or control is active, the new flags are not stored anywhere.
            if (param != null)
            {
                if (app != null)
                {
                    RalteTec.PluginEngine.IMapContentsView activeContentView = app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView;
                    if (activeContentView != null)
                    {
                        if (activeContentView.MapControl != null)
                        {
                            activeContentView.MapControl.GisEnvironment.SetSnapParam(param);
                        }
                    }
                }
            }
        }
    }
}
