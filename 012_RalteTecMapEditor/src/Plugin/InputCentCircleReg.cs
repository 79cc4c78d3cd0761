/*
 * Toolbar command for drawing a circular region from a centre point and a radius. On click in a
 * map view, it installs an InputReg in LinType.CircleCenter mode as the map control's tool and
 * focuses the control. OnCreate keeps the application and subscribes to state changes, which go to
 * DesktopStateManager.SetPluginEnable with StateEnum.Polygon_Active.
 */
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects;
using System.Windows.Forms;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
   /// 绘制圆心半径圆单元
   /// </summary>
    public class InputCentCircleReg : ICommand, IPlugin
    {
        /// <summary>
        /// Only OnCreate sets this, and only for a non-null hook. OnClick reads it without a null
        /// check, so OnCreate must come first.
        /// </summary>
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_InputRegCircleCenterRadius_16; }
        }

        public string Caption
        {
            // The caption's access key is C, marked by "&C".
            get { return Properties.Resources.String_CenterRadiusCircleRegion + "(&C)"; }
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
            // Returns false unconditionally; state changes drive the SetPluginEnable call instead.
            get { return false; }
        }

        public string Message
        {
            get { return Properties.Resources.String_CenterRadiusCircleRegion; }
        }

        public string Name
        {
            get { return "InputCentCircleReg"; }
        }

        public void OnClick()
        {
            // The tool is installed only when the active view is a map view.
            if (null != hk.ActiveContentsView && hk.ActiveContentsView is IMapContentsView)
            {
                var mapControl = ((IMapContentsView)hk.ActiveContentsView).MapControl;
                // CircleCenter selects centre-and-radius input. SetBasTool makes the tool current,
                // and Focus moves keyboard focus to the map control afterwards.
                InputReg tool = new InputReg(mapControl, null, LinType.CircleCenter);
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
            get { return Properties.Resources.String_CenterRadiusCircleRegion; }
        }

        #endregion
    }
}
