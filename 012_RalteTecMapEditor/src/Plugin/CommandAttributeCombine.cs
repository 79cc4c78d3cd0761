using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    public class CommandAttributeCombine : ICommand, IPlugin
    {
        private IApplication app;

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_Attribute_16; }
        }

        public string Caption
        {
            get { return Resources.String_AttributeCombine; }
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
            get { return Resources.String_AttributeCombine; }
        }

        public string Name
        {
            get { return ToString(); }
        }

        public string Tooltip
        {
            get { return Resources.String_AttributeCombine; }
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
        }

        public void OnClick()
        {
            using (AttributeConnect dlg = new AttributeConnect())
            {
                dlg.ShowDialog();
            }
        }
    }
}
