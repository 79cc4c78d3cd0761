/*
 * Provides a command that, when clicked in a map view, opens or activates the select-set view and
 * makes a SelectData tool built with the all-data selection type the map control's active tool.
 * OnCreate stores the application and subscribes to its state changes. The handler then enables
 * the command when any line, polygon, point or annotation layer check passes. Whenever the tool
 * reports a change, a new application-wide state event is raised so every subscribed command
 * re-evaluates itself.
 */
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    public class SelectAll : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        #region ICommand 成员
        /// <summary>
        /// Set only by OnCreate when given a non-null hook; OnClick and both handlers dereference
        /// it.
        /// </summary>
        private RalteTec.PluginEngine.IApplication hk;

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_SelectAll_16;
            }
        }

        public string Caption
        {
            get { return Resources.String_SelectElement + "(&S)"; }
        }

        public string Category
        {
            get { return Resources.String_CommonEdit; }
        }

        public bool Checked
        {
            get { return false; }
        }

        /// <summary>
        /// Enablement is pushed to the container by the state handler below, through
        /// SetPluginEnable.
        /// </summary>
        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return Resources.String_SelectElement; }
        }

        public string Name
        {
            get { return "SelectAll"; }
        }

        /// <summary>
        /// 全选
        /// </summary>
        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                // The select-set view is created or activated before the tool is installed.
                CommMethods.CreateOrActiveSelectSetView(hk, false);

                MapControl mapControl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;

                //SelectData：选择一类要素的工具
                SelectData tool = new SelectData
                (
                    mapControl,
                    null,
                    GeoMap.SelectDataType.SelectDataType_All
                );
                
                // Relaying the tool's changes through the state manager lets commands such as this
                // one re-check their enabled state.
                tool.StateChanged += new ToolStateChangedHandler(tool_StateChanged);
                //置为激活工具
                mapControl.SetBasTool(tool);
             }
        }

        private void tool_StateChanged(object sender, object e)
        {
            hk.StateManager.OnStateChanged(this, new StateEventArgs());
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        public string Tooltip
        {
            get { return Resources.String_SelectElement; }
        }

        #endregion

        /// <summary>
        /// Passes false for isAnd, so a single passing check among the line, polygon, point and
        /// annotation flags enables the command.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender,RalteTec.PluginEngine.StateEventArgs e)
        {
            RalteTec.MapEditor.Plugin.DesktopStateManager.SetPluginEnable(
                hk, this, e, StateEnum.Line | StateEnum.Polygon | StateEnum.Pnt
                | StateEnum.Ann, false);
        }
    }
}
