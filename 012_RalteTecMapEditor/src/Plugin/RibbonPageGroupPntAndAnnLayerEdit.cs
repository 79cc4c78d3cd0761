/*
 * Builds the layer editing group for the point and annotation page. Apart from a single
 * ModifyLayerName button, every entry is a SubItem that pairs a point command with the matching
 * annotation command under one resource-string heading, and each heading also carries its own
 * combined command key. The six small child lists are built first because each SubItem needs its
 * array at construction time.
 */
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    public class RibbonPageGroupPntAndAnnLayerEdit : IRibbonPageGroup
    {
        private List<IItem> itemList;
        public RibbonPageGroupPntAndAnnLayerEdit()
        {
            //替换图层号
            List<IItem> ReplaceSubItems = new List<IItem>();
            // Each pair lists the point variant before the annotation variant; all six child lists
            // below follow that order.
            ReplaceSubItems.AddRange(new IItem[]{
                new PluginEngine.Item(typeof(ReplacePntLayerNo).ToString()),
                new PluginEngine.Item(typeof(ReplaceAnnLayerNo).ToString())});

            //修改图层号
            List<IItem> UpdateSubItems = new List<IItem>();
            UpdateSubItems.AddRange(new IItem[]{
                new PluginEngine.Item(typeof(UpdatePntLayerNo).ToString()),
                new PluginEngine.Item(typeof(UpdateAnnLayerNo).ToString())});

            //保存当前图层
            List<IItem> SaveItems = new List<IItem>();
            SaveItems.AddRange(new IItem[]{
                new PluginEngine.Item(typeof(SaveCurPntLayer).ToString()),
                new PluginEngine.Item(typeof(SaveCurAnnLayer).ToString())});

            //删除当前图层
            List<IItem> DelItems = new List<IItem>();
            DelItems.AddRange(new IItem[]{ 
                new PluginEngine.Item(typeof(DelCurPntLayer).ToString()),
                new PluginEngine.Item(typeof(DelCurAnnLayer).ToString())});

            //启用/禁用图层
            List<IItem> OnOffItems = new List<IItem>();
            OnOffItems.AddRange(new IItem[]{ 
                new PluginEngine.Item(typeof(TurnOnOffPntLayer).ToString()),
                new PluginEngine.Item(typeof(TurnOnOffAnnLayer).ToString())});

            //设置当前图层
            List<IItem> SetCurLayerSubItems = new List<IItem>();
            SetCurLayerSubItems.AddRange(new IItem[]{
                new PluginEngine.Item(typeof(SetCurPntLayerNo).ToString()),
                new PluginEngine.Item(typeof(SetCurAnnLayerNo).ToString())});

            itemList = new List<IItem>();
            // ModifyLayerName comes first, then the replace, update, save, delete, on/off and
            // set-current pairs; only the replace SubItem passes the extra true argument.
            itemList.AddRange(new IItem[] 
            {
                new PluginEngine.Item(typeof(ModifyLayerName).ToString(), false, true),
                new PluginEngine.SubItem(Properties.Resources.String_ReplacePointAndAnn, ReplaceSubItems.ToArray(), typeof(ReplacePntAnnLayerNo).ToString(), true),
                new PluginEngine.SubItem(Properties.Resources.String_ModifyPntAndAnn, UpdateSubItems.ToArray(), typeof(UpdatePntAnnLayerNo).ToString()),
                new PluginEngine.SubItem(Properties.Resources.String_SavePointAndAnn, SaveItems.ToArray(), typeof(SaveCurPntAnnLayer).ToString()),
                new PluginEngine.SubItem(Properties.Resources.String_DeletePointAnn, DelItems.ToArray(), typeof(DelCurPntAnnLayer).ToString()),
                new PluginEngine.SubItem(Properties.Resources.String_OnOffPointAndAnn, OnOffItems.ToArray(), typeof(TurnOnOffPntAnnLayer).ToString()),
                new PluginEngine.SubItem(Properties.Resources.String_ModifyCurPointAndAnn, SetCurLayerSubItems.ToArray(), typeof(SetCurPntAnnLayerNo).ToString())
            });
        }

        #region IPlugin 成员

        public string ClickKey
        {
            get { return ""; }
        }

        public IItem[] IItems
        {
            // Copies the list to a new array on each read.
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
        /// <summary>
        /// Same page key as the three other point and annotation groups, so all four are attached
        /// to one page.
        /// </summary>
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
            get { return Properties.Resources.String_LayerEdit; }
        }

        #endregion
    }
}
