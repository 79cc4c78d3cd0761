/*
 * Declares the point and annotation editing page; four groups in this document point at it through
 * its full type name, and it joins the editing category.
 */
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin;

namespace RalteTec.MapEditor.Plugin
{
    public class RibbonPagePntAndAnnEdit : IRibbonPage
    {
        public new string CategoryKey
        {
            get { return typeof(RibbonPageCategoryEdit).ToString(); }
        }

        public new string Name
        {
            get { return ""; }
        }

        public string Text
        {
            get { return Properties.Resources.String_PointEdit; }
        }

        public bool Selected
        {
            get { return false; }
        }
    }
}
