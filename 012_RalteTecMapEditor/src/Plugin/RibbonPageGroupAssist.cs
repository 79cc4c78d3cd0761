/*
 * Declares one ribbon group of three flat command items. They are identified by the full type
 * names of CheckOutputCommand, EditToolBoxCommand and CmdVectorLayerDisplay, and the group is
 * assigned to the page keyed by typeof(RibbonPageStart).ToString().
 */
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin.Properties;
using System.Collections.Generic;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 辅助工具Ribbon分组
    /// </summary>
    [RalteTec.PluginEngine.RibbonPageGroupExport(MenuGroupType.RibbonPageGroup, "")]
    public class RibbonPageGroupAssist : IRibbonPageGroup
    {
        private List<IItem> itemList;

        public RibbonPageGroupAssist()
        {
            itemList = new List<IItem>();
            this.itemList.AddRange(new IItem[] { 
                new RalteTec.PluginEngine.Item(typeof(CheckOutputCommand).ToString()),
                 new RalteTec.PluginEngine.Item(typeof(EditToolBoxCommand).ToString()),
                 new RalteTec.PluginEngine.Item(typeof(CmdVectorLayerDisplay).ToString())
            });
        }

        #region IRibbonPageGroup 成员

        public string ClickKey
        {
            get { return ""; }
        }

        /// <summary>
        /// Each read returns a new copy of itemList, or null only if the constructor had not
        /// assigned it.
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

        /// <summary>
        /// Returns an empty string, as do ClickKey here and Name in every other start-page group of
        /// this namespace.
        /// </summary>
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

        public string Text
        {
            get { return Resources.String_AssistTools; }
        }

        #endregion
    }
}
