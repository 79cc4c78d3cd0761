/*
 * Menu command that closes the document open in the workspace tree. OnCreate keeps the host
 * application, and OnClick uses it to find the workspace dock window and then asks the shared
 * workspace tree to close its document. The remaining properties are fixed values and localized
 * resource strings for the command's button.
 */
using RalteTec.PluginEngine;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.GeoMap;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace.Plugin
{
    public class CmdClose : ICommand, IPlugin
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
                return RalteTec.Desktop.Resources.Png_Close_16;
            }
        }

        public string Caption
        {
            get
            {
                // The "(&C)" suffix marks C as the Windows Forms access key for the caption.
                return RalteTec.WorkSpace.Plugin.Properties.Resources.String_Close + "(&C)"; 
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
                return RalteTec.WorkSpace.Plugin.Properties.Resources.String_CloseMapDocument;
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
                return RalteTec.WorkSpace.Plugin.Properties.Resources.String_CloseMapDocument; 
            }
        }

        public void OnClick()
        {
            IDockWindow pWin = null;
            // The dock window is looked up by the full type name of DwWorkSpace; app is
            // dereferenced here, so OnCreate must already have received a non-null hook.
            app.PluginContainer.DockWindows.TryGetValue(typeof(DwWorkSpace).ToString(), out pWin);
            if (pWin != null)
            {
                if (pWin is DwWorkSpace)
                {
                    // The close goes through the static WorkSpacePanel.Tree, and it runs only once
                    // the registered workspace window has been found.
                    WorkSpacePanel.Tree.CloseDocument(false);
                }
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                app = hook;
            }
        }

        #endregion
    }
}
