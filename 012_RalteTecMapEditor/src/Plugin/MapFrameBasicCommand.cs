/*
 * Opens the basic map-frame dialog modally and hands it the active map of the current map contents
 * view, or null when there is none. OnClick reads the host handle that OnCreate saved, so OnCreate
 * must come first.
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
    /// 创建基本图框命令
    /// </summary>
    public class MapFrameBasicCommand : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private RalteTec.PluginEngine.IApplication hk;
        
        public Bitmap Bitmap
        {
            get { return Desktop.Resources.Png_MapFrameBasicCommand_16; }
        }

        public string Caption
        {
            get { return Resources.String_MapFrameBasic; }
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
            get { return Resources.String_MapFrameBasic; }
        }

        public string Name
        {
            // A fixed command name, unlike the empty Name returned by the rule-check commands.
            get { return "CmdMapFrameBasic"; }
        }

        public string Tooltip
        {
            get { return Resources.String_MapFrameBasic; }
        }

        public void OnClick()
        {
            // Stays null unless an active view exists and is a map view, in which case the
            // control's active map is taken, and that may itself be null.
            Map map = null;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView && (hk.ActiveContentsView as IMapContentsView) != null)
            {
                MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                map = mapControl.ActiveMap;
            }
            // The form always gets constructed, even with a null map. Its dialog result is not
            // read here, and the using block disposes it once ShowDialog returns.
            using (MapFrameBasicForm mapFrameBasicForm = new MapFrameBasicForm(map))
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
