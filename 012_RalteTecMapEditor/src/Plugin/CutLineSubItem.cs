/*
 * Describes a line-cutting submenu entry for the plugin host. It has no hook, click handling or
 * state subscription. One resource string serves as caption, message and tooltip, and Name comes
 * from ToString.
 */
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl;
using RalteTec.PluginEngine;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
namespace RalteTec.MapEditor.Plugin
{
    public class CutLineSubItem : RalteTec.PluginEngine.ISubItem
    {

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_CutLineSubItem_16; }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CutLine; }
        }

        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CutLine; }
        }

        public string Name
        {
            // With no ToString override shown, this yields the full type name,
            // RalteTec.MapEditor.Plugin.CutLineSubItem, which acts as the identifier.
            get { return this.ToString(); }
        }

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_CutLine; }
        }
        /// <summary>
        /// 是否自动添加插件组
        /// </summary>
        public bool Group
        {
            // Returns true unconditionally; no member of this class changes it.
            get { return true; }
        }
    }

}
