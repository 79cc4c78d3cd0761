/*
 * Opens the custom map-frame dialog modally and passes it the active map of the current map
 * contents view, or null when no map view is active. The host handle comes from OnCreate and is
 * needed by OnClick.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 自定义图框命令
    /// </summary>
    public class MapFrameCustomCommand : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private RalteTec.PluginEngine.IApplication hk;

        public Bitmap Bitmap
        {
            get { return Desktop.Resources.Png_MapFrameCustomCommand_16; }
        }

        public string Caption
        {
            get { return Resources.String_MapFrameCustom; }
        }

        public string Category
        {
            get { return Resources.String_Tools; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return Resources.String_MapFrameCustom; }
        }

        public string Name
        {
            // A fixed command name that identifies this command to the host.
            get { return "CmdMapFrameCustom"; }
        }

        public string Tooltip
        {
            get { return Resources.String_MapFrameCustom; }
        }

        public void OnClick()
        {
            // Remains null when there is no active view or the active view is not a map view.
            Map map = null;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView && (hk.ActiveContentsView as IMapContentsView) != null)
            {
                MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                map = mapControl.ActiveMap;
            }
            // The form receives whatever map was found, null included. The dialog result is
            // ignored here, and the using block disposes the form afterwards.
            using (MapFrameCustomForm mapFrameCustomForm = new MapFrameCustomForm(map))
            {
                mapFrameCustomForm.ShowDialog();
            }
        }

        public void OnCreate(PluginEngine.IApplication hook)
        {
            this.hk = hook;

        }
    }
}
