/*
 * Adds a library management group to the settings page declared in RalteTec.WorkSpace, so this
 * plugin extends a page it does not define. The constructor registers two commands by full type
 * name and IItems copies them out.
 */
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    public class RibbonPageGroupLibrary : IRibbonPageGroup
    {
        private List<IItem> itemList;
        public RibbonPageGroupLibrary()
        {
            itemList = new List<IItem>();
            // Both entries spell out fully qualified type names, which give the same key strings
            // the short names would, since Type.ToString returns the full name either way.
            itemList.AddRange(new IItem[] 
            {
                new PluginEngine.Item(typeof(RalteTec.MapEditor.Plugin.SystemLibCommand).ToString(), false, true),
                new PluginEngine.Item(typeof(RalteTec.MapEditor.Plugin.StyleLibManager).ToString(), false, true),
            });
        }

        #region IPlugin 成员

        public string ClickKey
        {
            get { return ""; }
        }

        public IItem[] IItems
        {
            get
            {
                if (itemList == null) return null;
                else return itemList.ToArray();
            }
        }

        public string Name
        {
            get { return this.ToString(); }
        }
        public string PageKey
        {
            get { return typeof(RalteTec.WorkSpace.Plugin.RibbonPageSettings).ToString(); }
        }

        public bool ShowCaptionButton
        {
            get { return false; }
        }

        public string Text
        {
            get { return Properties.Resources.String_LibraryManage; }
        }

        #endregion
    }
}
