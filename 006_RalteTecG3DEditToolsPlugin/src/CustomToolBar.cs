/*
 * Declares the toolbar whose items are identified by keys, each key being the type name of a
 * command class. The constructor builds the item array once, and IItems returns that same array on
 * every call.
 */
using RalteTec.PluginEngine;

namespace RalteTec.G3DEditTools.Plugin
{
    public class CustomToolBar : IToolBar, IBar, IPlugin
    {
        private IItem[] items;

        public CustomToolBar()
        {
            // Items are filled in sequence through the running index i, with the first four keys
            // coming from this plugin's commands and the last four from RalteTec.Edit3DTools.
            items = new IItem[10];
            int i = 0;
            items[i] = new Item();
            // Type.ToString gives the namespace-qualified type name, so each key changes if a
            // command class is renamed or moved.
            items[i].Key = typeof(CModeling_Param_Set_Cmd).ToString();
            items[i].Group = false;
            i++;
            items[i] = new Item();
            items[i].Key = typeof(CModeling_CatchDotParam_Set_Cmd).ToString();
            items[i].Group = false;
            i++;
            items[i] = new Item();
            items[i].Key = typeof(CEdit_Param_Cmd).ToString();
            items[i].Group = false;
            i++;
            items[i] = new Item();
            items[i].Key = typeof(CEdit_Rcds_Cmd).ToString();
            items[i].Group = false;
            i++;
            items[i] = new Item();
            items[i].Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolRound).ToString();
            items[i].Group = false;
            items[i].ShowLargeImage = false;
            i++;
            items[i] = new Item();
            items[i].Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolUndo).ToString();
            // The undo item is the only one that sets Group to true; the four Edit3DTools items
            // are also the only ones that set ShowLargeImage to false.
            items[i].Group = true;
            items[i].ShowLargeImage = false;
            i++;
            items[i] = new Item();
            items[i].Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolRedo).ToString();
            items[i].Group = false;
            items[i].ShowLargeImage = false;
            i++;
            items[i] = new Item();
            items[i].Key = typeof(RalteTec.Edit3DTools.CmdEdit3DToolStopAll).ToString();
            items[i].Group = false;
            items[i].ShowLargeImage = false;
        }

        public string AttachContentsViewKey
        {
            get { return ""; }
        }

        public string Caption
        {
            get { return "常用工具条"; }
        }

        public IItem[] IItems
        {
            get { return items; }
        }

        public string Name
        {
            get { return "常用工具条"; }
        }

        /// <summary>
        /// Nothing from the host is kept here, because the toolbar needs only its item list.
        /// </summary>
        public void OnCreate(IApplication hook)
        {
        }
    }
}
