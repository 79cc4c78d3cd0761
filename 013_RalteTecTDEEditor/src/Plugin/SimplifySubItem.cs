/*
 * Describes a grouped sub-item for the plugin UI. Caption, message and tooltip all come from one
 * resource string, Name is the full type name from the default ToString, and the icon depends on
 * ribbon mode.
 */
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.UI;
using RalteTec.TDEEditor.Plugin.Properties;

namespace RalteTec.TDEEditor.Plugin
{
    public class SimplifySubItem : ISubItem
    {
        #region ISubItem 成员

        public Bitmap Bitmap
        {
            get 
            {
                // Outside ribbon mode the _16 icon resource is returned, and inside it the _32
                // one. The mode is re-read on every access.
                if (!RalteTec.PluginEngine.Application.IsRibbon)
                    return Resources.Png_SimplifyCommand_16;
                else 
                    return Resources.Png_SimplifyCommand_32;
            }
        }

        public string Caption
        {
            get { return Resources.String_SimplifySubItem; }
        }

        public string Message
        {
            get { return Resources.String_SimplifySubItem; }
        }

        public string Name
        {
            get { return ToString(); }
        }

        public string Tooltip
        {
            get { return Resources.String_SimplifySubItem; }
        }

        public bool Group
        {
            get { return true; }
        }

        #endregion
    }
}
