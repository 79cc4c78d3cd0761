/*
 * Provides the selection group holding the SelectPnt and SelectAnn commands for the
 * RibbonPagePntAndAnnEdit page; the list is fixed in the constructor and IItems hands out copies.
 */
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    public class RibbonPageGroupPntSelect : IRibbonPageGroup
    {
        private List<IItem> itemList;
        public RibbonPageGroupPntSelect()
        {
            itemList = new List<IItem>();
            // Both items pass the same false, true flags, as the first button of several other
            // groups does.
            itemList.AddRange(new IItem[] 
            {
                new PluginEngine.Item(typeof(SelectPnt).ToString(), false, true),
                new PluginEngine.Item(typeof(SelectAnn).ToString(),  false, true),
            });
        }

        #region IPlugin 成员

        public string ClickKey
        {
            get { return ""; }
        }

        public IItem[] IItems
        {
            // A new array each call keeps callers from editing itemList.
            get
            {
                if (itemList == null) return null;
                else return itemList.ToArray();
            }
        }

        public string Name
        {
            get { return ""; }
        }
        public string PageKey
        {
            get { return typeof(RibbonPagePntAndAnnEdit).ToString(); }
        }

        public bool ShowCaptionButton
        {
            get { return false; }
        }

        public string Text
        {
            get { return Properties.Resources.String_SelectPointAndAnn; }
        }

        #endregion
    }
}
