/*
 * Describes the ribbon category holding the map editing pages; pages in this document link to it
 * by returning its full type name as CategoryKey, the same string Name yields.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin;

namespace RalteTec.MapEditor.Plugin
{
    public class RibbonPageCategoryEdit: IRibbonPageCategory
    {
        #region IRibbonPageCategory 成员

        public string AttachContentsViewKey
        {
            get { return typeof(MapView).ToString(); }
        }

        public System.Drawing.Color Color
        {
            // Three-argument FromArgb sets alpha to 255, so the tint is opaque.
            get { return Color.FromArgb(231, 193, 253); }
        }

        public new string Name
        {
            get { return this.ToString(); }
        }

        public string Text
        {
            get { return Properties.Resources.String_MapEdit; }
        }

        public bool Visible
        {
            get { return true; }
        }

        #endregion
    }
}
