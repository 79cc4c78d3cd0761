using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    public class EditToolBoxCommand : ICommand, IPlugin
    {
        private IApplication app;

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_ToolBox_16; }
        }

        public string Caption
        {
            get { return Resources.String_EditToolsBox; }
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
            get { return Resources.String_EditToolsBox; }
        }

        public string Name
        {
            get { return ToString(); }
        }

        public string Tooltip
        {
            get { return Resources.String_EditToolsBox; }
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
        }

        public void OnClick()
        {
            if (app == null)
                return;
            IDockWindow dock;
            if (!app.PluginContainer.DockWindows.TryGetValue(typeof(EditToolBoxView).ToString(), out dock) || dock == null)
                dock = app.PluginContainer.CreateDockWindow(typeof(EditToolBoxView).ToString());
            if (dock != null)
                app.PluginContainer.ActiveDockWindow(dock);
        }
    }
}
