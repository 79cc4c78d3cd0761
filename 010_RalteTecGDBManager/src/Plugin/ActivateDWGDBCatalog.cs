/*
 * Brings the GDB catalog dock window to the front when the command runs, creating it through the
 * plugin container the first time. The host hands over its application in OnCreate, which must
 * happen before OnClick can do anything. Dock windows are looked up and created under the full
 * type name of DWGDBCatalog.
 */
using RalteTec.PluginEngine;
using RalteTec.GDBManager.Plugin.Properties;
using System.Drawing;

namespace RalteTec.GDBManager.Plugin
{
    class ActivateDWGDBCatalog : ICommand
    {
        #region ICommand成员

        /// <summary>
        /// Set only by OnCreate; while it is still null, OnClick silently does nothing.
        /// </summary>
        private IApplication app;

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_RalteTecCatalog_16; }
        }

        public string Caption
        {
            get { return "GDBCatalog"; }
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
            // Object.ToString is not overridden here, so this yields the full type name, the same
            // string toolbars use to refer to this command.
            get { return ToString(); }
        }

        public string Tooltip
        {
            get { return "GDBCatalog"; }
        }

        public void OnClick()
        {
            if (this.app != null)
            {
                //激活或创建目录树停靠窗口
                IDockWindow dw = null;
                // The lookup leaves dw null when no window is registered under this key; the null
                // check below then creates one, so repeated clicks reuse a single window instead
                // of opening duplicates.
                this.app.PluginContainer.DockWindows.TryGetValue(typeof(DWGDBCatalog).ToString(), out dw);
                if (dw == null)
                {
                    dw = app.PluginContainer.CreateDockWindow(typeof(DWGDBCatalog).ToString());
                }
                app.PluginContainer.ActiveDockWindow(dw);
            }
        }

        public void OnCreate(IApplication hook)
        {
            this.app = hook;
        }

        #endregion
    }
}
