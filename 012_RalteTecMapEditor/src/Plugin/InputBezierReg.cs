/*
 * Toolbar command that draws regions with smooth curves. When clicked in a map view, it installs
 * an InputReg tool in LinType.Bezier mode on that view's map control. OnCreate stores the
 * application and subscribes to state changes; each change hands this command, the event and
 * StateEnum.Polygon_Active to DesktopStateManager.SetPluginEnable.
 */
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using System.Windows.Forms;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 绘制光滑曲线单元
    /// </summary>
    public class InputBezierReg : ICommand, IPlugin
    {
        /// <summary>
        /// Set only by OnCreate when the hook is non-null. OnClick dereferences it without a check,
        /// so OnCreate must have run first.
        /// </summary>
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_InputRegSmoothLine_16; }
        }

        public string Caption
        {
            // "&S" marks S as the access key in the menu caption.
            get { return Properties.Resources.String_SmoothCurveRegion + "(&S)"; }
        }

        /// <summary>
        /// 种类  Key=Region Category
        /// </summary>
        public string Category
        {
            get { return Properties.Resources.String_RegionEdit; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            // Constant false; the state-change handler is where this command is passed to
            // SetPluginEnable.
            get { return false; }
        }

        public string Message
        {
            get { return Properties.Resources.String_SmoothCurveRegion; }//命令描述
        }

        public string Name
        {
            get { return "InputBezierReg"; }
        }

        public void OnClick()
        {
            // Clicking does nothing unless the active contents view is a map view.
            if (null != hk.ActiveContentsView && hk.ActiveContentsView is IMapContentsView)
            {
                var mapControl = ((IMapContentsView)hk.ActiveContentsView).MapControl;
                // The tool is built with a null second argument and the Bezier mode. SetBasTool
                // installs it on the control, and Focus then gives the control keyboard focus.
                InputReg tool = new InputReg(mapControl, null, LinType.Bezier);
                mapControl.SetBasTool(tool);
                mapControl.Focus();
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Polygon_Active, true);
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_SmoothCurveRegion; }
        }

        #endregion
    }
}
