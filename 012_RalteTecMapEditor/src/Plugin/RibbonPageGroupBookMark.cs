/*
 * Declares the bookmark ribbon group for the start page. Its only top-level entry is a SubItem
 * holding three bookmark commands.
 */
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.WorkSpaceEngine;
using RalteTec.MapEditor.Plugin.Properties;
namespace RalteTec.MapEditor.Plugin
{
    [RalteTec.PluginEngine.RibbonPageGroupExport(MenuGroupType.RibbonPageGroup, "")]
    public class RibbonPageGroupBookMark : IRibbonPageGroup
    {
        private List<IItem> itemList;
        /// <summary>
        /// The SubItem is captioned by String_BookmarkManagement and takes CmdBookMarkManage's type
        /// name as its third argument, the same key as its first child, followed by false and true.
        /// </summary>
        public RibbonPageGroupBookMark()
        {

            List<IItem> _itemListOne = new List<IItem>();
            // CmdBookMarkAdd alone gets an extra true argument; the other two entries use the
            // single-argument Item constructor.
            _itemListOne.AddRange(new IItem[] { 
                new RalteTec.PluginEngine.Item(typeof(CmdBookMarkManage).ToString()),
                new RalteTec.PluginEngine.Item(typeof(CmdBookMarkAdd).ToString(),true),
                 new RalteTec.PluginEngine.Item(typeof(CmdBookMarkAdd2).ToString())                
             });
            itemList = new List<IItem>();
            this.itemList.Add(new RalteTec.PluginEngine.SubItem(Resources.String_BookmarkManagement, _itemListOne.ToArray(), typeof(CmdBookMarkManage).ToString(), false, true));
        }

        #region IRibbonPageGroup 成员

        public string ClickKey
        {
            get { return ""; }
        }

        /// <summary>
        /// ToArray copies, so the one-element result can be changed by a caller without touching
        /// itemList.
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                {
                    return null;
                }
                return itemList.ToArray();
            }
        }

        public string Name
        {
            get { return ""; }
        }

        public string PageKey
        {
            get { return typeof(RibbonPageStart).ToString(); }
        }

        public bool ShowCaptionButton
        {
            get { return false; }
        }

        /// <summary>
        /// The group caption comes from String_BookMark, a different resource from the SubItem
        /// caption String_BookmarkManagement.
        /// </summary>
        public string Text
        {
            get
            {
                return Resources.String_BookMark ; 
            
            }
        }

        #endregion
    }
}
