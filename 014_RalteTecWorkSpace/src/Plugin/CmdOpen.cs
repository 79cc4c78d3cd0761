/*
 * Adds a command that opens an existing document through the workspace tree. OnCreate stores the
 * host application. OnClick uses it to confirm that a DwWorkSpace dock window is registered, then
 * calls OpenDocument on WorkSpacePanel.Tree. Texts come from resources, and the icon is the 32 or
 * 16 variant depending on ribbon mode.
 */
using System.Drawing;
using System.Windows.Forms;
using PluginEngine = RalteTec.PluginEngine;
using Desktop = RalteTec.Desktop;

namespace RalteTec.WorkSpace.Plugin
{
    public class CmdOpen : PluginEngine::ICommand, PluginEngine::IPlugin
    {
        /// <summary>
        /// Null until OnCreate receives a non-null host, which must happen before OnClick.
        /// </summary>
        private PluginEngine::IApplication app = null;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                if (!PluginEngine::Application.IsRibbon)
                    return Desktop::Resources.Png_Open_16;
                return Desktop::Resources.Png_Open_32;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_Open + @"(&O)";
            }
        }

        public string Category
        {
            get
            {
                return Properties.Resources.String_CommonTools;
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
                return Properties.Resources.String_OpenMapDoc;
            }
        }

        public string Name
        {
            get
            {
                return @"";
            }
        }

        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_OpenMapDoc;
            }
        }

        public void OnClick()
        {
            PluginEngine::IDockWindow dw = null;
            // Looks up the window by DwWorkSpace's full type name. The tree is reached only when
            // that window exists and has the expected type, though the call goes through
            // WorkSpacePanel rather than dw.
            app.PluginContainer.DockWindows.TryGetValue(typeof(DwWorkSpace).ToString(), out dw);
            if (null != dw)
            {
                if (dw is DwWorkSpace)
                {
                    WorkSpacePanel.Tree.OpenDocument();
                }
            }
        }

        public void OnCreate(PluginEngine::IApplication hook)
        {
            if (hook == null)
                return;
            this.app = hook;
        }

        #endregion ICommand 成员
    }
}
