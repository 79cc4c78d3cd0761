/*
 * Asks the user for line input settings before installing a line input tool. OnClick shows an
 * InputSelectForm for GeomType.Line as a modal dialog. Only on OK does it install an InputLin tool
 * of the chosen line type and copy the dialog's angle options onto it. The form is disposed and
 * focus goes back to the map on both the OK and cancel paths. OnCreate must run first to supply
 * the hook and register the Line_Active state handler; the Enabled property returns a constant
 * false.
 */
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoObjects;
using RalteTec.WorkSpace.Plugin;
using System.Windows.Forms;
using System.Drawing;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 坐标输入线参数
    /// </summary>
    public class InputlineParamSet : ICommand
    {
        /// <summary>
        /// Hook stored by OnCreate; OnClick dereferences it.
        /// </summary>
        IApplication hk = null;
        public Bitmap Bitmap
        {
            get {  return RalteTec.Desktop.Resources.Png_InputLine_16; }
        }

        public string Caption
        {
            // This caption, unlike those of the single-type commands, carries no access-key
            // suffix.
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_InputLine; }
        }

        public string Category
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_LineEdit; }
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
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_InputLine; }
        }

        public string Name
        {
            get { return "InputlineParamSet"; }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView == null
                || !(hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView))
                return;
            MapControl mapCtrl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;

            InputSelectForm frm = new InputSelectForm(mapCtrl, GeomType.Line);

            // Cancelling or closing the dialog skips tool creation entirely.
            if (System.Windows.Forms.DialogResult.OK == frm.ShowDialog())
            {
                // The line type comes from the dialog instead of a fixed LinType value.
                GISBasTool newTool = new InputLin(mapCtrl, null, frm.GetLinType ());
                mapCtrl.SetBasTool(newTool);

                //辅助方向
                InputLin activeTool = mapCtrl.ActiveTool as InputLin;
                // ActiveTool is read back after SetBasTool, and the as-cast yields null unless it
                // is an InputLin, in which case the angle settings are dropped.
                if (activeTool != null)
                    activeTool.SetAngle(frm.IsAngle, frm.Angle);
            }
                    
            // A form shown with ShowDialog is not disposed on close, so it is disposed here
            // explicitly.
            frm.Dispose();

            // Focus returns to the map whether or not the dialog was confirmed.
            mapCtrl.Focus();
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
            // Passes each state change with Line_Active and true.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_InputLine; }
        }
    }
}
