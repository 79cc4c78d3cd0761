using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.WorkSpace.Plugin;
using RalteTec.WorkSpaceEngine;
namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 坐标输入线--矩形
    /// </summary>
    public class InputRectLine : ICommand
    {
        private IApplication hk = null;
        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_InputLinRect_16; }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_Rectangle + "(&R)"; }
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
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_Rectangle; }
        }

        public string Name
        {
            get { return "InputRectLine"; }
        }

        public void OnClick()
        {
            // Returns without action unless the active view is a map contents view.
            if (hk.ActiveContentsView == null
                || !(hk.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView))
                return;
            MapControl mapControl = (hk.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
            // The Rectangle line type is drawn as a line, not as a region.
            GISBasTool newTool = new InputLin(mapControl, null, LinType.Rectangle);
            // Replaces the map control's current tool.
            mapControl.SetBasTool(newTool);
            // Gives the map control focus so keystrokes go to the new tool.
            mapControl.Focus();
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Runs on every state change and passes Line_Active to
        /// DesktopStateManager.SetPluginEnable.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Line_Active, true);
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_Rectangle; }
        }
    }
}
