/*
 * Moves the focus in the catalog tree up to the parent of the focused node. OnCreate keeps the
 * host application, and OnClick uses it to find the catalog dock window through the plugin
 * container. If that window is open, OnClick hands the focused node's parent to the window's
 * catalog.
 */
using System.Drawing;
using RalteTec.GDBManager.Plugin.Properties;
using RalteTec.PluginEngine;
using TreeNode = DevExpress.XtraTreeList.Nodes.TreeListNode;

namespace RalteTec.GDBManager.Plugin
{
    internal class UpOneLevel : ICommand, IPlugin
    {
        /// <summary>
        /// Set only by OnCreate; until then OnClick returns without doing anything.
        /// </summary>
        private IApplication app;

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_MoveUpBM_16; }
        }

        public string Caption
        {
            get { return Resources.String_Level; }
        }

        public string Category
        {
            get { return Resources.String_Standard; }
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
            get { return ""; }
        }

        public string Name
        {
            // The class does not override ToString, so the name is the type's full name.
            get { return ToString(); }
        }

        public string Tooltip
        {
            get { return Resources.String_Level; }
        }

        public void OnClick()
        {
            if (app == null)
            {
                return;
            }

            IDockWindow win = null;
            // Dock windows are keyed by type-name string; a miss leaves win null, which the check
            // below rejects.
            app.PluginContainer.DockWindows.TryGetValue(typeof (DWGDBCatalog).ToString(), out win);

            if (win is DWGDBCatalog)
            {
                var catalogWindow = win as DWGDBCatalog;
                TreeNode node = catalogWindow.Catalog.FocusedNode;
                if (node != null)
                {
                    // A root node's ParentNode is null and is passed on as it is.
                    catalogWindow.Catalog.LocateToTrNode(node.ParentNode);
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
        }
    }
}
