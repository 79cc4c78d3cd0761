/*
 * Provides a toolbar toggle for vertical snapping on the active map control. OnClick flips the
 * SnaptorVertical bit in the snap parameters, saves them and raises a state event. The state
 * handler reloads the parameters to enable the button when snapping is on and to check it when the
 * vertical bit is set. GetParam and SetParam both reach the parameters through the active map
 * view's control and do nothing useful when there is none.
 */
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using EditUtility = RalteTec.GeoMap.EditUtility;

namespace RalteTec.MapEditor.Plugin
{
    public class SnapVertical : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
		#region
        /// <summary>
        /// Filled by OnCreate; the hook must be non-null because it is used immediately.
        /// </summary>
        private RalteTec.PluginEngine.IApplication app;

        public System.Drawing.Bitmap Bitmap
        {
            get {
                return Resources.Png_SnapVertical_16;
            }
        }

        public string Caption
        {
            get { return Resources.String_SnapVertical; }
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
            get { return Resources.String_SnapVertical; }
        }

        public string Name
        {
            // ToString is not overridden, so the command name is the full type name.
            get { return this.ToString(); }
        }

        public void OnClick()
        {
            EditUtility.SnapDefParam param = GetParam();

            if (param != null)
            {
                // Exclusive-or flips only the vertical bit. For example, with near and vertical
                // set, the result has near only; a second click adds vertical back.
                param.SnaptorType ^= Snaptor.SnaptorVertical;
                this.SetParam(param);
                // Raising after saving lets every snap command reload the stored flags and update
                // its check mark.
                app.StateManager.OnStateChanged(this, new StateEventArgs());
            }
        }

        public string Tooltip
        {
            get { return Resources.String_SnapVertical; }
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
            app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }
        #endregion

        /// <summary>
        /// Each event reloads the parameters, so the button tracks changes made by other commands
        /// as well as its own.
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
                // Masking then comparing with SnaptorVertical checks that single bit and ignores
                // the others.
                checkState = ((param.SnaptorType & Snaptor.SnaptorVertical) == Snaptor.SnaptorVertical);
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
            // The new instance is passed by ref and may be filled or replaced by GetSnapParam.
            // With no map control, its default values come back unchanged.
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
            // Without an active map view and control the save is skipped silently.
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
