/*
 * Defines a toolbar whose buttons are command keys in a fixed order. Each key is the type name of
 * a command class. The list is built once in the constructor and copied out through IItems, and
 * the toolbar attaches to no particular contents view.
 */
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin.Properties;
using System.Collections.Generic;

namespace RalteTec.WorkSpace.Plugin
{
    public class ToolbarUsual : IToolBar
    {
        /// <summary>
        /// Built once in the constructor and never null afterwards.
        /// </summary>
        private List<IItem> itemList;

        public ToolbarUsual()
        {
            itemList = new List<IItem>();
            // Order here is the button order. ZoomIn, Undo and ScaleBar are the only items created
            // with a second argument of true.
            itemList.AddRange(new IItem[] {
                new Item( typeof( CmdCreate ).ToString()),
                new Item( typeof( CmdOpen ).ToString()),
                new Item( typeof( CmdSave ).ToString()),
                new Item( typeof( ZoomIn ).ToString(),true),
                new Item( typeof( ZoomOut ).ToString()),
                new Item( typeof(MoveWindow).ToString()),
                new Item( typeof(Restore).ToString()),
                new Item( typeof( PreWindow).ToString()),
                new Item( typeof( OriginalDisplay).ToString()),
                new Item( typeof( CommandEagleEye).ToString()),
                new Item( typeof(Undo).ToString(),true),
                new Item( typeof( Redo).ToString()),
                new Item( typeof( ClearTool).ToString()),
                new Item( typeof( ScaleBar).ToString(),true)
            });
        }

        #region IToolBar 成员        
        public string Caption
        {
            get { return Resources.String_ToolBar; }
        }

        public string Name
        {
            get { return this.ToString(); }
        }
        /// <summary>
        /// ITEM数组
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                // Unreachable after construction, since the constructor always fills itemList.
                if (this.itemList == null)
                    return null;
                // ToArray returns a new array, so callers cannot change the stored list through
                // it.
                return this.itemList.ToArray();
            }
        }

        public string AttachContentsViewKey
        {
            // A null key means the toolbar is not bound to any particular contents view.
            get { return null; }
        }
        #endregion
    }
}
