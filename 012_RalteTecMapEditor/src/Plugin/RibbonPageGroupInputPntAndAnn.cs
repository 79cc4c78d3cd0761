/*
 * Lists the point and annotation input tools for the page keyed by RibbonPagePntAndAnnEdit, one of
 * four groups on that page in this document. The constructor fills a flat list of seven items,
 * each keyed by a command's full type name, and IItems returns them in that order.
 */
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    public class RibbonPageGroupInputPntAndAnn : IRibbonPageGroup
    {
        private List<IItem> itemList;
        public RibbonPageGroupInputPntAndAnn()
        {
            itemList = new List<IItem>();
            // Four point input commands come first, then three annotation ones; InputAnnoDef is
            // the only entry passing true as its first flag.
            itemList.AddRange(new IItem[] 
            {
                new PluginEngine.Item(typeof(InputPntDefault).ToString(), false, true),
                new PluginEngine.Item(typeof(InputPntParam).ToString()),
                new PluginEngine.Item(typeof(InputPntUnion).ToString()),
                new PluginEngine.Item(typeof(InputPntOnline).ToString()),
                new PluginEngine.Item(typeof(InputAnnoDef).ToString(), true, true),
                new PluginEngine.Item(typeof(InputLayoutAnno).ToString()),
                new PluginEngine.Item(typeof(InputPictureAnno).ToString()),
            });
        }

        #region IPlugin 成员

        public string ClickKey
        {
            get { return ""; }
        }

        public IItem[] IItems
        {
            // Returns a fresh copy of the list on each read.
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
            get { return Properties.Resources.String_InputPointAndAnn; }
        }

        #endregion
    }
}
