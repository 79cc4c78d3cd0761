/*
 * Menu command that closes the whole application through the host. OnCreate stores the host passed
 * to it when that host is non-null, and OnClick forwards to its CloseApplication; every other
 * member returns a constant or a localized resource string for the button.
 */
using RalteTec.PluginEngine;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.GeoMap;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace.Plugin
{
    public class CmdExit : ICommand, IPlugin
    {
        #region Member Variables

        /// <summary>引用程序对象</summary>
        private IApplication app = null;

        #endregion

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_Exit_16;
            }
        }

        public string Caption
        {
            get
            {
                // The "(&X)" suffix makes X the Windows Forms access key of the caption.
                return RalteTec.WorkSpace.Plugin.Properties.Resources.String_Exit + "(&X)"; 
            }
        }

        public string Category
        {
            get
            {
                return RalteTec.WorkSpace.Plugin.Properties.Resources.String_CommonTools; 
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                return true;
            }
        }

        public string Message
        {
            get
            {
                return RalteTec.WorkSpace.Plugin.Properties.Resources.String_AppExit;
            }
        }

        public string Name
        {
            get
            {
                return "";
            }
        }

        public string Tooltip
        {
            get
            {
                return RalteTec.WorkSpace.Plugin.Properties.Resources.String_AppExit;
            }
        }

        public void OnClick()
        {
            // OnCreate must have run with a non-null hook beforehand, since app starts out null
            // and is not checked here.
            app.CloseApplication();
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                // A null hook is ignored, which leaves any earlier host in place.
                app = hook;
            }
        }

        #endregion
    }
}
