/*
 * Declares the line editing page under the editing category; the category link is the full type
 * name of RibbonPageCategoryEdit, matching that category's Name.
 */
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin;

namespace RalteTec.MapEditor.Plugin
{
    public class RibbonPageLinEdit : IRibbonPage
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
            get { return Properties.Resources.String_LineEdit; }
        }

        public bool Selected
        {
            get { return false; }
        }
    }
}
