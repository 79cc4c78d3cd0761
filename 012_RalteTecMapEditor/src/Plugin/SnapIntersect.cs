/*
 * Provides a toolbar toggle for the intersection snap mode of the active map control's GIS
 * environment. OnClick reads the snap parameters, flips the SnaptorIntersection bit, writes the
 * parameters back and raises a state change. The state handler then reads the parameters again,
 * enabling the button when snapping is on and checking it when the bit is set. GetParam and
 * SetParam do the reading and writing, and both fall back quietly when there is no map view with a
 * control.
 */
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
using EditUtility = RalteTec.GeoMap.EditUtility;

namespace RalteTec.MapEditor.Plugin
{
    public class SnapIntersect : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        #region ICommand 成员

        /// <summary>
        /// Set by OnCreate, which needs a non-null hook because it subscribes right away.
        /// </summary>
        private IApplication app;

        public System.Drawing.Bitmap Bitmap
        {
            get { return Resources.Png_SnapIntersect_16; }
        }

        public string Caption
        {
            get { return Resources.String_SnapCross; }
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
            get
            { return false; }
        }

        public string Message
        {
            get { return Resources.String_SnapCross; }
        }

        public string Name
        {
            // Object.ToString is not overridden here, so the name is the full type name.
            get { return this.ToString(); }
        }

        public void OnClick()
        {
            
            EditUtility.SnapDefParam param = GetParam();
            
            if(param != null)
            {
                // XOR flips only this bit. For example, with intersection and middle snapping both
                // on, a click clears intersection and leaves middle; a second click sets it again.
                param.SnaptorType ^= Snaptor.SnaptorIntersection;
                this.SetParam(param);
                // Raised after SetParam so that every snap command re-reads the updated parameters
                // and refreshes its check mark; raising it first would show the old bit.
                app.StateManager.OnStateChanged(this, new StateEventArgs());
            }  
        }

        public string Tooltip
        {
            get { return Resources.String_SnapCross; }
        }

        #endregion

        #region IPlugin 成员

        public void OnCreate(IApplication hook)
        {
            app = hook;
            app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }
        #endregion

        /// <summary>
        /// Enabled follows EnableSnaptor, and the check mark follows the intersection bit, tested
        /// by masking and comparing with the flag.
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
                checkState = ((param.SnaptorType & Snaptor.SnaptorIntersection) == Snaptor.SnaptorIntersection);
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
            // Starts from a new SnapDefParam, which GetSnapParam may fill through ref. With no map
            // view or control, the new instance's default values are returned.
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
            // With no map view or control the change is dropped, yet OnClick still raises the
            // state event afterwards.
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
