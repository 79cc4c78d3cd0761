using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.MapEditor.Plugin.Properties;
using EditUtility = RalteTec.GeoMap.EditUtility;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// Toolbar command that toggles the midpoint bit of the snap settings; it is enabled only while
    /// snapping is on.
    /// </summary>
    public class SnapEnd : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
		#region
        private RalteTec.PluginEngine.IApplication app;

        public System.Drawing.Bitmap Bitmap
        {
            get {
                return RalteTec.Desktop.Resources.Png_SnapEnd_16;
            }
        }

        public string Caption
        {
            get
            {
                return Resources.String_SnapHeadTail;
            }
        }

        public string Category
        {
            get
            {
                return Resources.String_Setting;
            }
        }

        public bool Checked
        {
            get { return false; }
        }

        /// <summary>
        /// The real enabled state comes from PluginEnable in the state handler, so this constant
        /// false is never the deciding value.
        /// </summary>
        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get
            {
                return Resources.String_SnapHeadTail;
            }
        }

        public string Name
        {
            get { return this.ToString(); }
        }

        public string Tooltip
        {
            get
            {
                return Resources.String_SnapHeadTail;
            }
        }

        public void OnClick()
        {
            EditUtility.SnapDefParam param = GetParam();

            if (param != null)
            {
                                param.SnaptorType ^= Snaptor.SnaptorHead | Snaptor.SnaptorTail;
                this.SetParam(param);
                // This notifies all snap commands so that their check marks match the stored flags
                // after the change.
                app.StateManager.OnStateChanged(this, new StateEventArgs());
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            app = hook;
            // The state handler is the only place that enables the button or sets its check mark.
            app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }
        #endregion
        
        private void StateManager_StateChangedEvent(object sender, RalteTec.PluginEngine.StateEventArgs e)
        {
            bool enabled = false;
            bool checkState = false;
            EditUtility.SnapDefParam param = null;
            param = GetParam();
            if (param != null)
            {
                enabled = param.EnableSnaptor;
                checkState = ((param.SnaptorType & (Snaptor.SnaptorHead | Snaptor.SnaptorTail)) == (Snaptor.SnaptorHead | Snaptor.SnaptorTail));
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
            // The object is filled by reference from the environment; if there is no active map
            // control it keeps its defaults.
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
            // When no map view is active nothing is stored, and the XOR done by the caller is
            // discarded.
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
