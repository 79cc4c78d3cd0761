/*
 * Declares a grouped submenu entry for advanced tools. It supplies only an icon and resource text
 * and has no click or create handling.
 */
using System;
using System.Drawing;
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.Desktop.UI.Controls;
using RalteTec.PlugUtility;
using Resources = RalteTec.Desktop.Resources;
using ResString = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor.Plugin
{
    [Plugin(CategoryName = "MarkupTaskOperation", Author = "RalteTec", Version = "1.0.0.0", Description = "MapGIS矢量数据高级工具菜单插件")]
    public class MyBmp04 : ISubItem
    {
        public Bitmap Bitmap
        {
            get { return Resources.Png_AdvancedTools_16; }
        }

        public string Caption
        {
            get { return ResString.String_AdvancedTools; }
        }

        public string Message
        {
            get { return ResString.String_AdvancedTools; }
        }

        public string Name
        {
            // The inherited ToString gives the full type name, so this returns
            // "RalteTec.MapEditor.Plugin.MyBmp04".
            get { return this.ToString(); }
        }

        public string Tooltip
        {
            get { return ResString.String_AdvancedTools; }
        }

        public bool Group
        {
            // Always true for this entry.
            get { return true; }
        }
    }
}
