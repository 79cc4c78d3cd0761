/*
 * Toolbar command that lets the user choose region-input settings before drawing. On click in a
 * map view, it opens a modal InputSelectForm for GeomType.Polygon. On OK, the chosen line type
 * becomes a new InputReg on the map control, and the chosen angle settings are applied to it. The
 * form is disposed whatever the result, and focus returns to the map control. OnCreate subscribes
 * to state changes, each passed with StateEnum.Polygon_Active to
 * DesktopStateManager.SetPluginEnable.
 */
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.GISControl;

namespace RalteTec.MapEditor.Plugin
{
    public class InputRegParamSet : ICommand, IPlugin
    {
        /// <summary>
        /// Set by OnCreate only for a non-null hook. OnClick depends on it without checking.
        /// </summary>
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get {
                return RalteTec.Desktop.Resources.Png_InputRegion_16;
            }
        }

        public string Caption
        {
            get {
                return Properties.Resources.String_InputRegion + "(&I)";
            }

        }

        /// <summary>
        /// 种类  Key=Region Category
        /// </summary>
        public string Category
        {
            get {
                return Properties.Resources.String_RegionEdit;
            }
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
            get {
                return Properties.Resources.String_InputRegion;//命令描述
            }
        }

        public string Name
        {
            get { 
                return "InputRegParamSet";
            }
        }

        public void OnClick()
        {
            if (null != hk.ActiveContentsView && hk.ActiveContentsView is IMapContentsView)
            {
                var mapControl = ((IMapContentsView)hk.ActiveContentsView).MapControl;

                // The form receives the map control and the polygon geometry type.
                InputSelectForm frm = new InputSelectForm(mapControl,GeoObjects.GeomType.Polygon);

                if (DialogResult.OK == frm.ShowDialog())
                {
                    // GetLinType supplies the mode picked in the form, where the other region
                    // commands pass a fixed LinType.
                    InputReg tool = new InputReg(mapControl, null, frm.GetLinType());
                    mapControl.SetBasTool(tool);
                    // The tool is re-read from ActiveTool after SetBasTool, so SetAngle is called
                    // only when the control's active tool is an InputReg; otherwise the angle
                    // choice is not applied.
                    tool = mapControl.ActiveTool as InputReg;
                    if (null != tool)
                    {
                        tool.SetAngle(frm.IsAngle, frm.Angle);
                    }
                }
                // Runs after the form's values have been read and on both OK and cancel, because
                // ShowDialog does not dispose a modal form.
                frm.Dispose();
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
            get { return Properties.Resources.String_InputRegion; }
        }

        #endregion
    }
}
