/*
 * Adds general setting commands to the RibbonPageSettings page, the same page the library group
 * targets. The constructor keys four commands by full type name; ReSetEnvir alone gets the false,
 * true flags and the rest use the one-argument constructor.
 */
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin;

namespace RalteTec.MapEditor.Plugin
{
    public class RibbonPageGroupSetting : IRibbonPageGroup
    {
        private List<IItem> itemList;
        public RibbonPageGroupSetting()
        {
            itemList = new List<IItem>();
            itemList.AddRange(new IItem[] 
            {
                new PluginEngine.Item(typeof(ReSetEnvir).ToString(), false, true),
                new PluginEngine.Item(typeof(EditParam).ToString()),
                new PluginEngine.Item(typeof(ViewCtrl).ToString()),
                new PluginEngine.Item(typeof(SceneOption).ToString())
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
        /// Name is the class's full type name, because Object.ToString is not overridden here.
        /// </summary>
        public string Name
        {
            get { return this.ToString(); }
        }
        public string PageKey
        {
            // RibbonPageSettings comes from RalteTec.WorkSpace.Plugin, brought in by the using
            // directive.
            get { return typeof(RibbonPageSettings).ToString(); }
        }

        public bool ShowCaptionButton
        {
            get { return false; }
        }

        public string Text
        {
            get { return Properties.Resources.String_Setting; }
        }

        #endregion
    }
}
