/*
 * Defines the snapping toolbar for the map view: the constructor builds a fixed list of entries,
 * each naming a command by its type's full name. The first entry is a sub-item that groups
 * EnableSnap and SnapOption under String_Snap, with EnableSnap's name as its third argument. The
 * six entries after it name single snap commands, and SnapIntersect gets an extra true. IItems and
 * GetItem read from that list.
 */
using System.Collections.Generic;

using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 捕捉工具栏
    /// </summary>
    public class SnapToolBar : IToolBar
    {
        //工具集合
        private List<IItem> itemList;
        public SnapToolBar()
        {
            // Built first because the sub-item constructor takes its array.
            List<IItem> snapItems = new List<IItem>();
            snapItems.AddRange(new IItem[]{
                          new Item(typeof(EnableSnap).ToString()),
                          new Item(typeof(SnapOption).ToString())});

            itemList = new List<IItem>();
            itemList.AddRange(new IItem[]{
                new SubItem(Properties.Resources.String_Snap,snapItems.ToArray(),typeof(EnableSnap).ToString()),
                new Item(typeof(SnapIntersect).ToString(), true),
                new Item(typeof(SnapEnd).ToString()),
                new Item(typeof(SnapMid).ToString()),
                new Item(typeof(SnapCoord).ToString()),
                new Item(typeof(SnapVertical).ToString()),
                 new Item(typeof(SnapNear).ToString())
                  });


        }
        #region ICommandGroupItem 成员

        public string Caption
        {
            get { return Properties.Resources.String_SnapToolBar; }
        }

        public string Name
        {
            get { return "SnapToolBar"; }
        }


        public IItem[] IItems
        {
            get
            {
                // itemList is assigned in the constructor, so null is returned only if that field
                // is later cleared.
                if (itemList == null)
                    return null;
                // ToArray gives a new array on each call, so callers cannot change itemList
                // through it.
                return itemList.ToArray();
            }
        }

        public IItem GetItem(int pos)
        {
            // With seven entries, any pos of 7 or more returns null, for example GetItem(7).
            if (itemList == null || itemList.Count <= pos)
                return null;
            return itemList[pos];
        }

        #endregion

        #region IContentsViewBar 成员

        public string AttachContentsViewKey
        {
            // The key is MapView's full type name, in the same typeof(...).ToString() form used
            // for the item names.
            get { return typeof(WorkSpace.Plugin.MapView).ToString(); }
        }

        #endregion
    }
}
