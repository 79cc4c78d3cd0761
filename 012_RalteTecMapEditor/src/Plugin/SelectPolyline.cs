/*
 * Provides a command for selecting features with a drawn polygon. In a map view it opens or
 * activates the select-set view, then installs as the active tool a SelectData tool with the none
 * data type and the polygon select shape. OnCreate records the application and subscribes to state
 * changes, and the handler enables the command when any of the line, polygon, point or annotation
 * layer checks passes. The tool's state changes are re-raised as application-wide state events.
 */
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;
namespace RalteTec.MapEditor.Plugin
{
    public class SelectPolyline : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        #region ICommand chengyuan
        /// <summary>
        /// Assigned in OnCreate; OnClick and both handlers expect it to be non-null.
        /// </summary>
        private RalteTec.PluginEngine.IApplication hk;

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_PolygonSelect_16;
            }
        }

        public string Caption
        {
            get { return Resources.String_PolygonSelect + "(&P)"; }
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
            get { return Resources.String_PolygonSelect; }
        }

        public string Name
        {
            get { return "PolygonSel"; }
        }

        public void OnClick()
        {
            // Only map views receive the tool; for any other active view the click does nothing.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                CommMethods.CreateOrActiveSelectSetView(hk, false);
                
                MapControl mapControl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                //生成SelectData:绘制选择要素的任意多边形工具 
                SelectData tool = new SelectData
                (
                    mapControl,
                    null,
                    GeoMap.SelectDataType.SelectDataType_None,
                    SelectType.Polygon
                );
                tool.StateChanged += new ToolStateChangedHandler(tool_StateChanged);
                
                //置为激活工具
                mapControl.SetBasTool(tool);
            }
        }

        /// <summary>
        /// Re-raising through the state manager makes every subscribed command, this one included,
        /// refresh its enabled state.
        /// </summary>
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

        /// <summary>
        /// isAnd is false, so a single passing layer check is enough to enable the command.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, RalteTec.PluginEngine.StateEventArgs e)
        {
            RalteTec.MapEditor.Plugin.DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line | StateEnum.Polygon | StateEnum.Pnt 
                | StateEnum.Ann, false);
        }

        public string Tooltip
        {
            get { return Resources.String_PolygonSelect; }
        }

        #endregion
    }
}
