/*
 * Builds the fixed item tree for the region editing toolbar and hands it to the plugin engine
 * through the IToolBar members. The constructor works bottom-up: the arc and circle lists become
 * SubItem groups inside the region-input list, and that list becomes the first of seven top-level
 * entries. Each Item is keyed by the full type name of its command class. IItems and GetItem only
 * read the finished list, and AttachContentsViewKey binds the toolbar to the map view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.WorkSpace.Plugin;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 图形绘制工具
    /// </summary>
    public class RegEditToolBar : RalteTec.PluginEngine.IToolBar
    {
        /// <summary>
        /// Top-level entries in display order. The constructor sets them once, and later reads go
        /// through IItems and GetItem.
        /// </summary>
        private List<IItem> itemList;

        public RegEditToolBar()
        {
            // The child lists are filled first because each SubItem takes its children as an array
            // when it is built.
            List<IItem> itemlistArc = new List<IItem>();
            itemlistArc.AddRange(
                new IItem[]{
                    new Item(typeof(InputDotArcReg).ToString()),
                    new Item(typeof(InputCircleArcReg).ToString())
                }
            );
            List<IItem> itemlistCircle = new List<IItem>();
            itemlistCircle.AddRange(
                new IItem[]{
                    new Item(typeof(InputCentCircleReg).ToString()),
                    new Item(typeof(InputInscribeCircleReg).ToString()),
                    new Item(typeof(InputCircumCircleReg).ToString())
                }
            );
            List<IItem> itemlist = new List<IItem>();
            itemlist.AddRange(
                new IItem[]{
                    new Item(typeof(InputBrokenReg).ToString()),
                    new Item(typeof(InputBezierReg).ToString()),
                    new Item(typeof(InputVertReg).ToString()),
                    new SubItem(Properties.Resources.String_ArcRegion,itemlistArc.ToArray()),
                    new Item(typeof(InputRectReg).ToString()),
                    new Item(typeof(InputVertRectReg).ToString()),
                    new Item(typeof(InputParallelogramReg).ToString()),
                    new SubItem(Properties.Resources.String_CircleRegine, itemlistCircle.ToArray()),
                    new Item(typeof(InputEllipseReg).ToString()),
                    new Item(typeof(InputHolesReg).ToString()),
                    new Item(typeof(InputTopoReg).ToString()),
                    new Item(typeof(TopToReg).ToString())
                }
            );
            
            // The region-input group also takes the type name of InputRegParamSet as a third
            // argument, and three later entries pass true as a second argument.
            itemList = new List<IItem>();
            itemList.AddRange(
                new IItem[]{
                    new SubItem(Properties.Resources.String_InputRegion,itemlist.ToArray(),typeof(InputRegParamSet).ToString()),
                    new Item(typeof(EditRegParam).ToString(),true),
                    new Item(typeof(EditRegAtt).ToString()),
                    new Item(typeof(DeleteReg).ToString(),true),
                    new Item(typeof(TopReg).ToString(),true),
                    new Item(typeof(RegSplit).ToString()),
                    new Item(typeof(HandSearchChildReg).ToString())
                }
            );
        }

        #region IToolBar 成员

        public string Caption
        {
            get
            {
                return Properties.Resources.String_RegionEditToolbar;
            }
        }

        public string Name
        {
            get { return "RegEditTool"; }
        }

        public IItem[] IItems
        {
            get
            {
                // Returns a new array on each call, so a caller that changes it does not change
                // itemList.
                if (itemList == null)
                {
                    return null;
                }

                return itemList.ToArray();
            }
        }

        public long ItemCount
        {
            get
            {
                // Fixed at 7, the number of entries the constructor adds to itemList. Adding or
                // removing an entry there means changing this value too.
                return 7;
            }
        }

        /// <summary>
        /// 获取工具条上指定位置的菜单项
        /// </summary>
        /// <param name="pos">指定位置</param>
        /// <returns>菜单项</returns>
        public IItem GetItem(int pos)
        {
            // Positions from Count upward give null; for example, pos 7 with seven items. pos must
            // not be negative, because a negative value goes straight to the list indexer.
            if (itemList == null || itemList.Count <= pos)
            {
                return null;
            }
            return itemList[pos];
        }

        public string AttachContentsViewKey
        {
            // The view is matched by the full type name of MapView.
            get { return typeof(MapView).ToString(); }
        }

        #endregion
    }
}
