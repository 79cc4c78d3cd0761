/*
 * Describes a grouping entry for map-frame creation. It shows the _32 image resource, uses the
 * map-frame caption resource as caption, message and tooltip, reports itself as a group, and takes
 * its Name from the default ToString, which is the full type name.
 */
using System.Drawing;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    public class GenerateFrameSubItem : ISubItem
    {
        public Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_GenerateFrameSubItem_32;
            }
        }

        public string Caption
        {
            get
            {
                return Resources.String_CreateMapFrame;
            }
        }
        public string Message
        {
            get
            {
                return Resources.String_CreateMapFrame;
            }
        }
        public string Name
        {
            get
            {
                return this.ToString();
            }
        }
        public string Tooltip
        {
            get
            {
                return Resources.String_CreateMapFrame;
            }
        }
        public bool Group
        {
            get
            {
                return true;
            }
        }
    }

   
}
