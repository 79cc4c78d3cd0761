/*
 * Adds a command that starts a new document from the workspace. The host passes its application
 * object to OnCreate, which stores it. OnClick later uses that object to look up the workspace
 * dock window and calls NewDocumentForm.NewDocument only if a window of type DwWorkSpace is
 * registered. Texts come from resources, and the icon size follows the ribbon setting.
 */
using System.Drawing;
using System.Windows.Forms;
using PluginEngine = RalteTec.PluginEngine;
using Desktop = RalteTec.Desktop;

namespace RalteTec.WorkSpace.Plugin
{
    public class CmdCreate : PluginEngine::ICommand, PluginEngine::IPlugin
    {
        /// <summary>
        /// Stays null until OnCreate gets a non-null host. OnClick reads it without a check, so
        /// OnCreate must run first.
        /// </summary>
        private PluginEngine::IApplication app = null;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                if (!PluginEngine::Application.IsRibbon)
                    return Desktop::Resources.Png_New_16;
                return Desktop::Resources.Png_New_32;
            }
        }

        public string Caption
        {
            get
            {
                // The "(&N)" suffix makes N the access key of the caption.
                return Properties.Resources.String_NewObj + @"(&N)";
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
                return Properties.Resources.String_NewMapDoc;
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
                return Properties.Resources.String_NewMapDoc;
            }
        }

        public void OnClick()
        {
            PluginEngine::IDockWindow dw = null;
            // The key is the full type name of DwWorkSpace. A missing key leaves dw null, and the
            // click does nothing.
            app.PluginContainer.DockWindows.TryGetValue(typeof(DwWorkSpace).ToString(), out dw);
            if (null != dw)
            {
                if (dw is DwWorkSpace)
                {
                    NewDocumentForm.NewDocument(app, null, false);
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
