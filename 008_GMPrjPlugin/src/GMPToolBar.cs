/*
 * Builds the plugin's toolbar from five command entries: create, open, save, save-as and close.
 * Each entry is keyed by the full type name of its command class, and the entries are exposed
 * through IItems.
 */
using RalteTec.PluginEngine;

namespace GMPrjPlugin
{
    public class GMPToolBar : IToolBar
    {
        private IItem[] items;
        public GMPToolBar()
            : base()
        {
            // The index is post-incremented only when Key is set, so each pair of statements
            // creates and names one slot before moving on. A new command needs the array length
            // raised as well.
            int index = 0;
            items = new IItem[5];
            items[index] = new Item();
            items[index++].Key = typeof(GMPCreateCommand).ToString();
            items[index] = new Item();
            items[index++].Key = typeof(GMPOpenCommand).ToString();
            items[index] = new Item();
            items[index++].Key = typeof(GMPSaveCommand).ToString();
            items[index] = new Item();
            items[index++].Key = typeof(GMPSaveAsCommand).ToString();
            items[index] = new Item();
            items[index++].Key = typeof(GMPCloseCommand).ToString();
        }
        #region IToolBar 成员

        public string AttachContentsViewKey
        {
            //关联这个界面
            get { return ""; }
        }

        public string Caption
        {
            get { return "填图项目配置"; }
        }

        public IItem[] IItems
        {
            get { return items; }
        }

        public string Name
        {
            get { return "GMPToolBar"; }
        }

        #endregion


    }
}
