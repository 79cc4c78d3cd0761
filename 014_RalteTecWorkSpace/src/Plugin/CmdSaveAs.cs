/*
 * Menu command that saves the workspace document under a new name. OnCreate keeps the host, and
 * OnClick uses it to find the workspace dock window before calling SaveAsDocument on the shared
 * workspace tree. The other members supply the button's icon, its localized texts and its fixed
 * state.
 */
using RalteTec.PluginEngine;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.GeoMap;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace.Plugin
{
    public class CmdSaveAs : ICommand, IPlugin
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
                return RalteTec.Desktop.Resources.Png_SaveAs_16;
            }
        }

        public string Caption
        {
            get
            {
                // The "(&A)" suffix makes A the Windows Forms access key of the caption.
                return RalteTec.WorkSpace.Plugin.Properties.Resources.String_SaveAs + "(&A)";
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
                return RalteTec.WorkSpace.Plugin.Properties.Resources.String_SaveAs;  
            }
        }

        public string Name
        {
            get
            {
                // Unlike the close and exit commands, this one reports a fixed, non-empty name.
                return "CmdSaveAs";
            }
        }

        public string Tooltip
        {
            get
            {
                return RalteTec.WorkSpace.Plugin.Properties.Resources.String_SaveAs;
            }
        }

        public void OnClick()
        {
            IDockWindow pWin = null;
            // The lookup key is the full type name of DwWorkSpace; a null app here means OnCreate
            // never got a non-null hook, and the call throws.
            app.PluginContainer.DockWindows.TryGetValue(typeof(DwWorkSpace).ToString(), out pWin);
            if (pWin != null)
            {
                if (pWin is DwWorkSpace)
                {
                    WorkSpacePanel.Tree.SaveAsDocument();
                }
            }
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
