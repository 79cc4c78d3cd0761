/*
 * Toolbar command that brings up the search dock window. OnCreate stores the host application.
 * Each click looks up the DWSearch dock window by its type's full name, creates it on first use,
 * then activates it. Its display properties are fixed: never checked, always enabled, and a
 * tooltip equal to the caption.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GDBManager.Plugin.Properties;


namespace RalteTec.GDBManager.Plugin
{
    class ActivateDWSearch : ICommand
    {
        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_Search_16; }
        }

        public string Caption
        {
            get { return Resources.String_Search; }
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
            get { return ToString(); }
        }

        public string Tooltip
        {
            get { return Caption; }
        }

        public void OnClick()
        {
            // Before OnCreate has run, app is null and a click does nothing.
            if (app != null)
            {
                IDockWindow dw = null;
                // The key is the full type name of DWSearch, the same string DWSearch.Name
                // returns, so later clicks find the window created by the first one.
                app.PluginContainer.DockWindows.TryGetValue(typeof(DWSearch).ToString(), out dw);
                if (dw == null)
                    dw = app.PluginContainer.CreateDockWindow(typeof(DWSearch).ToString()) ;

                app.PluginContainer.ActiveDockWindow(dw);
            }
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
        }

        private IApplication app = null;
    }
}
