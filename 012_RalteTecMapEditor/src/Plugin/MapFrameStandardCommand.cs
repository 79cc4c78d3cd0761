/*
 * Opens the standard map-frame dialog modally with the active map of the current map contents
 * view, or null if no map view is active. OnClick depends on the host handle that OnCreate stores.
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
    /// 创建标准图框命令
    /// </summary>
    public class MapFrameStandardCommand : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private RalteTec.PluginEngine.IApplication hk;

        public Bitmap Bitmap
        {
            get { return Desktop.Resources.Png_MapFrameStandardCommand_16; }
        }

        public string Caption
        {
            get { return Resources.String_MapFrameStandard; }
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
            get { return Resources.String_MapFrameStandard; }
        }

        public string Name
        {
            // A fixed command name reported to the host.
            get { return "CmdMapFrameStandard"; }
        }

        public string Tooltip
        {
            get { return Resources.String_MapFrameStandard; }
        }

        public void OnClick()
        {
            // Left null when no active view exists or it is not a map view, so the form can
            // receive null.
            Map map = null;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView && (hk.ActiveContentsView as IMapContentsView) != null)
            {
                MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                map = mapControl.ActiveMap;
            }

            // The variable name says basic but the form is MapFrameStandardForm. The using block
            // disposes it after the modal dialog returns, and its result is not read.
            using (MapFrameStandardForm mapFrameBasicForm = new MapFrameStandardForm(map))
            {
                mapFrameBasicForm.ShowDialog();
            }
        }

        public void OnCreate(PluginEngine.IApplication hook)
        {
            this.hk = hook;

        }



    }
}
