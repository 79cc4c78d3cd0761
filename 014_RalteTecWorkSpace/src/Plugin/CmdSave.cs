/*
 * Adds a save command for the current workspace document. OnCreate keeps the host in hk. OnClick
 * checks that a DwWorkSpace dock window is registered, then calls SaveDocument on
 * WorkSpacePanel.Tree with a null document argument. The icon is always the 16 variant, whatever
 * the ribbon mode.
 */
using System.Drawing;
using System.Windows.Forms;
using PluginEngine = RalteTec.PluginEngine;
using Desktop = RalteTec.Desktop;

namespace RalteTec.WorkSpace.Plugin
{
    public class CmdSave : PluginEngine::ICommand, PluginEngine::IPlugin
    {
        /// <summary>
        /// Assigned only from a non-null hook in OnCreate.
        /// </summary>
        private PluginEngine::IApplication hk = null;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get
            {
                return Desktop::Resources.Png_Save_16;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_Save + @"(&S)";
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
                return Properties.Resources.String_SaveMapDoc;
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
                return Properties.Resources.String_SaveMapDoc;
            }
        }

        public void OnClick()
        {
            PluginEngine::IDockWindow dw = null;
            // A missing DwWorkSpace entry leaves dw null, so nothing is saved.
            hk.PluginContainer.DockWindows.TryGetValue(typeof(DwWorkSpace).ToString(), out dw);
            if (null != dw)
            {
                if (dw is DwWorkSpace)
                {
                    // The cast gives the null argument the type GeoMap.Document for overload
                    // resolution.
                    WorkSpacePanel.Tree.SaveDocument((RalteTec.GeoMap.Document)null);
                }
            }
        }

        public void OnCreate(PluginEngine::IApplication hook)
        {
            // A null hook returns early and leaves hk as it was.
            if (hook == null)
                return;
            else
            {
                hk = hook;
            }
        }

        #endregion ICommand 成员
    }
}
