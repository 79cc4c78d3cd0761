/*
 * Builds the check tool group shown on the page keyed by RibbonPageTools: the constructor
 * assembles its item tree once, and the host reads it back through IItems. Each entry refers to a
 * command by its full type name, so renaming a command class changes the key string handed to the
 * plugin engine.
 */
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin;

namespace RalteTec.MapEditor.Plugin
{
    public class RibbonPageGroupCheck: IRibbonPageGroup
    {
        private List<IItem> itemList;

        /// <summary>
        /// Builds the four rule-check items first because the SubItem heading needs them as its
        /// child array; the heading then sits before the two stand-alone check commands.
        /// </summary>
        public RibbonPageGroupCheck()
        {
            List<IItem> subItems = new List<IItem>();
            subItems.AddRange(new IItem[]
            {
                new PluginEngine.Item(typeof(CheckAttRule).ToString()),
                new PluginEngine.Item(typeof(CheckTopoRule).ToString()),
                new PluginEngine.Item(typeof(CheckRelRule).ToString()),
                new PluginEngine.Item(typeof(CheckConnectRule).ToString()),
            });

            itemList = new List<IItem>();
            itemList.AddRange(new IItem[] 
            { 
                new PluginEngine.SubItem(Properties.Resources.String_RuleCheck, subItems.ToArray(), typeof(RuleCheck).ToString(), false, true),
                new PluginEngine.Item(typeof(CommandGeoInfoCheck).ToString(), false,true),
                new PluginEngine.Item(typeof(CommandAttributeCheck).ToString(), false, true)
            });
        }

        #region IPlugin 成员

        public string ClickKey
        {
            get { return ""; }
        }

        public IItem[] IItems
        {
            // ToArray hands out a new array on each call, so callers cannot alter itemList through
            // it.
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
            get { return typeof(RibbonPageTools).ToString(); }
        }

        public bool ShowCaptionButton
        {
            get { return false; }
        }

        public string Text
        {
            get { return Properties.Resources.String_CheckTools; }
        }

        #endregion
    }
}
