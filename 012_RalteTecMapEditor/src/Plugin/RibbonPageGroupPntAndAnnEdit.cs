/*
 * Builds the point and annotation modifying group for the RibbonPagePntAndAnnEdit page as two
 * button groups. The constructor first fills one list of point commands and one of annotation
 * commands, then wraps each array in a ButtonGroup headed by a resource string, so the group's top
 * level holds exactly two entries while the commands sit one level down.
 */
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    public class RibbonPageGroupPntAndAnnEdit : IRibbonPageGroup
    {
        private List<IItem> itemList;
        public RibbonPageGroupPntAndAnnEdit()
        {
            //点组
            List<IItem> pntEditItems = new List<IItem>();
            // Nine point commands keyed by full type name; only PntToAnn and DeletePnt pass a
            // second argument of true, the rest use the single-argument constructor.
            pntEditItems.AddRange(new IItem[]{ 
                new PluginEngine.Item(typeof(ModifyPntParam).ToString()),
                new PluginEngine.Item(typeof(ModifyPntAttribute).ToString()),
                new PluginEngine.Item(typeof(PntToAnn).ToString(), true),
                new PluginEngine.Item(typeof(DeletePnt).ToString(), true),
                new PluginEngine.Item(typeof(MovePnt).ToString()),
                new PluginEngine.Item(typeof(CopyPnt).ToString()),
                new PluginEngine.Item(typeof(AlignPntAndAnn).ToString()),
                new PluginEngine.Item(typeof(RoatePnt).ToString()),
                new PluginEngine.Item(typeof(ClearReptPnt).ToString()),});

            //注记组
            List<IItem> annEditItems = new List<IItem>();
            // Eight annotation commands in display order; ModifyString and AnnoToAttr are the only
            // entries given true.
            annEditItems.AddRange(new IItem[]{ 
                new PluginEngine.Item(typeof(ModifyAnnParam).ToString()),
                new PluginEngine.Item(typeof(ModifyAnnAtt).ToString()),
                new PluginEngine.Item(typeof(ModifyString).ToString(), true),
                new PluginEngine.Item(typeof(FindAndReplaceAnnText).ToString()),
                  new PluginEngine.Item(typeof(CutString).ToString()),
                new PluginEngine.Item(typeof(LinkString).ToString()),
                new PluginEngine.Item(typeof(AnnoToAttr).ToString(), true),
                new PluginEngine.Item(typeof(AnnToLayer).ToString())});

            itemList = new List<IItem>();
            // The child lists are turned into arrays here, so later changes to pntEditItems or
            // annEditItems would not reach the button groups.
            itemList.AddRange(new IItem[] 
            {
                new PluginEngine.ButtonGroup(Properties.Resources.String_ModifyPoint, pntEditItems.ToArray()),
                new PluginEngine.ButtonGroup(Properties.Resources.String_ModifyAnntation, annEditItems.ToArray())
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

        /// <summary>
        /// Name yields an empty string here, unlike the groups that return their own type name.
        /// </summary>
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
            get { return Properties.Resources.String_EditPointAndAnn; }
        }

        #endregion
    }
}
