/*
 * Provides a command for selecting features inside a circle dragged on the map. In a map view it
 * opens or activates the select-set view and installs as the active tool a SelectData tool with
 * the none data type and the circle select shape. OnCreate stores the application and subscribes
 * to state changes, and the handler enables the command when any line, polygon, point or
 * annotation layer check passes. Tool changes are forwarded as application-wide state events.
 */
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    public class SelectRound : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        #region ICommand chengyuan
        /// <summary>
        /// Filled by OnCreate with a non-null hook; every other member that uses it assumes that
        /// call has happened.
        /// </summary>
        private RalteTec.PluginEngine.IApplication hk;

        public System.Drawing.Bitmap Bitmap
        {
            get {
                return RalteTec.Desktop.Resources.Png_CircleSelect_16;
            }
        }

        public string Caption
        {
            get { return Resources.String_CircleSelect + "(&S)"; }
        }

        public string Category
        {
            get { return Resources.String_CommonEdit; }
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
            get { return Resources.String_CircleSelect; }
        }

        public string Name
        {
            get { return "CircleSel"; }
        }

        public void OnClick()
        {
            // A click outside a map view leaves the current tool untouched.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                CommMethods.CreateOrActiveSelectSetView(hk, false);
                
                MapControl mapControl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                //生成SelectData 鼠标绘制一个圆形范围选择要素的工具
                SelectData tool = new SelectData
                (
                    mapControl,
                    null,
                    GeoMap.SelectDataType.SelectDataType_None,
                    SelectType.Circle
                );
                // The handler is attached before SetBasTool, so the tool's change reports are
                // relayed from the moment it is active.
                tool.StateChanged += new ToolStateChangedHandler(tool_StateChanged);
                //置为激活工具
                mapControl.SetBasTool(tool);
            }
        }

        private void tool_StateChanged(object sender, object e)
        {
            // A new args object is raised, so each subscribed command recomputes its layer checks
            // for this event.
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

        /// <summary>
        /// The OR rule applies here, so one layer kind present among line, polygon, point or
        /// annotation is enough.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, RalteTec.PluginEngine.StateEventArgs e)
        {
            RalteTec.MapEditor.Plugin.DesktopStateManager.SetPluginEnable(
                hk, this, e, StateEnum.Line | StateEnum.Polygon | StateEnum.Pnt
                | StateEnum.Ann, false);
        }

        public string Tooltip
        {
            get { return Resources.String_CircleSelect; }
        }

        #endregion
    }
}
