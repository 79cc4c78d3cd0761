/*
 * Opens the grid tool dialog modally for the active map of the current map contents view, or with
 * null when none is active. The handle needed by OnClick is stored by OnCreate.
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
    public class MapFrameGridCommand : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private RalteTec.PluginEngine.IApplication hk;

        public Bitmap Bitmap
        {
            get { return Desktop.Resources.Png_MapFrameGridCommand_16; }
        }

        public string Caption
        {
            get { return Resources.String_MapFrameGrid; }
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
            get { return Resources.String_MapFrameGrid; }
        }

        public string Name
        {
            // A fixed command name reported to the host.
            get { return "CmdMapFrameGrid"; }
        }

        public string Tooltip
        {
            get { return Resources.String_MapFrameGrid; ; }
        }

        public void OnClick()
        {
            // Null unless the active contents view exists and is a map view; the control's active
            // map is used in that case.
            Map map = null;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView && (hk.ActiveContentsView as IMapContentsView) != null)
            {
                MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                map = mapControl.ActiveMap;
            }
            // The grid form is built with the found map, possibly null, and disposed by using when
            // its modal dialog closes; its result is not read.
            using (GridToolForm gridToolForm = new GridToolForm(map))
            {
                gridToolForm.ShowDialog();
            }
        }

        public void OnCreate(PluginEngine.IApplication hook)
        {
            this.hk = hook;

        }
    }
}
