/*
 * Describes a toolbar to the plugin engine. The constructor fills an item array with the type
 * names of the linked-edit command classes, in display order. The IToolBar properties return that
 * array, a fixed caption and name, and an empty content view key.
 */
using RalteTec.PluginEngine;

namespace RalteTec.G3DSectionEdit.Plugin
{
    public class LinkEdit : IToolBar
    {
        private IItem[] items;

        public LinkEdit()
        {
            items = new IItem[15];

            items[0] = new RalteTec.PluginEngine.Item();
            // Each item is keyed by the command class's full type name from Type.ToString, so
            // renaming a command class or moving it to another namespace changes its key.
            items[0].Key = typeof(LinkEditStart).ToString();
            // Group is true on the first command of each run and false on the commands that follow
            // it. For example, AddPnt starts a run that RemovePnt joins, and MovePnt0/MovePnt1,
            // Smooth/Reduce and Undo/Redo pair the same way.
            items[0].Group = true;
            items[1] = new RalteTec.PluginEngine.Item();
            items[1].Key = typeof(LinkEditAddPnt).ToString();
            items[1].Group = true;
            items[2] = new RalteTec.PluginEngine.Item();
            items[2].Key = typeof(LinkEditRemovePnt).ToString();
            items[2].Group = false;
            items[3] = new RalteTec.PluginEngine.Item();
            items[3].Key = typeof(LinkEditMovePnt0).ToString();
            items[3].Group = true;
            items[4] = new RalteTec.PluginEngine.Item();
            items[4].Key = typeof(LinkEditMovePnt1).ToString();
            items[4].Group = false;
            items[5] = new RalteTec.PluginEngine.Item();
            items[5].Key = typeof(LinkEditSmooth).ToString();
            items[5].Group = true;
            items[6] = new RalteTec.PluginEngine.Item();
            items[6].Key = typeof(LinkEditReduce).ToString();
            items[6].Group = false;
            items[7] = new RalteTec.PluginEngine.Item();
            items[7].Key = typeof(LinkEditSpitReg).ToString();
            items[7].Group = true;
            items[8] = new RalteTec.PluginEngine.Item();
            items[8].Key = typeof(LinkEditUndo).ToString();
            items[8].Group = true;
            items[9] = new RalteTec.PluginEngine.Item();
            items[9].Key = typeof(LinkEditRedo).ToString();
            items[9].Group = false;
            items[10] = new RalteTec.PluginEngine.Item();
            items[10].Key = typeof(LinkEditJump).ToString();
            items[10].Group = true;
            items[11] = new RalteTec.PluginEngine.Item();
            items[11].Key = typeof(LinkEditEnd).ToString();
            items[11].Group = true;
        }

        #region IToolBar 成员

        public string AttachContentsViewKey
        {
            // Returns an empty string rather than null.
            get { return ""; }
        }

        public string Caption
        {
            // Caption and Name return the same text.
            get { return "二三维联动编辑工具条"; }
        }

        public IItem[] IItems
        {
            get { return items; }
        }

        public string Name
        {
            get { return "二三维联动编辑工具条"; }
        }

        #endregion
    }
}
