/*
 * Defines the line-editing toolbar for the plugin engine. The constructor builds a fixed item tree
 * whose entries name edit tools by their type's full name, and the IBar members hand that list
 * out. Line-input tools sit under one submenu, with nested arc and circle submenus. They are
 * followed by modify, delete, cut, node and point-on-line tools. The toolbar attaches to map views
 * through AttachContentsViewKey.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin;
using RalteTec.PlugUtility;
using RalteTec.GISControl;
using GIS = RalteTec.GISControl;
using WP = RalteTec.WorkSpace.Plugin;
using RalteTec.GeoDataBase;
using RalteTec.UI.Controls;
using RalteTec.GeoObjects;
using RalteTec.WorkSpaceEngine;
using RalteTec.GeoMap;

using RalteTec.G3DAnalysis;


namespace RalteTec.MapEditor.Plugin
{
    public class LineEditToolBar : RalteTec.PluginEngine.IToolBar
    {  
        /// <summary>
        /// Top-level entries, filled once in the constructor; tools are referenced only by
        /// type-name strings.
        /// </summary>
        List<IItem> itemList;
        public LineEditToolBar()
        {
            List<IItem> listArc = new List<IItem>();
            listArc.AddRange(new IItem[] { new Item(typeof(InputDotArcLine).ToString()), new Item(typeof(InputCircleArcLine).ToString())});

            List<IItem> listCircle = new List<IItem>();
            listCircle.AddRange(new IItem[] { new Item(typeof(InputCentCircleLine).ToString()), new Item(typeof(InputInscribeCircleLine).ToString()), new Item(typeof(InputCircumCircleLine).ToString()) });

            List<IItem> listlin = new List<IItem>();
            listlin.AddRange(new IItem[] { 
                new Item(typeof(InputBrokenLine).ToString()),new Item(typeof(InputBezierLine).ToString()),new Item(typeof(InputVertLine).ToString()),  
                new SubItem(Properties.Resources.String_Arc,listArc.ToArray()),
                new Item(typeof(InputRectLine).ToString()),new Item(typeof(InputVertRectLine).ToString()),new Item(typeof(InputParallelogramLine).ToString()),
                new SubItem(Properties.Resources.String_Circle,listCircle.ToArray()),new Item(typeof(InputEllipseLine).ToString()),new Item(typeof(InputDoubleLine).ToString()),
                new Item(typeof(ParallelLine).ToString()),new Item(typeof(InputParseLine).ToString()),
                new Item(typeof(KeyboardInputLine).ToString()),new Item(typeof(TakeArcFromLin).ToString())
            });

            itemList = new List<IItem>();
            // Eleven top-level entries: the input-line submenu, which also carries the
            // InputlineParamSet type name, followed by ten tool items.
            itemList.AddRange(new RalteTec.PluginEngine.IItem[]{
            new SubItem(Properties.Resources.String_InputLine,listlin.ToArray(),typeof(InputlineParamSet).ToString()),

            new RalteTec.PluginEngine.Item(typeof(ModifyLineParam).ToString(),true),
            new RalteTec.PluginEngine.Item(typeof(ModifyLineAttribute).ToString()),
            new RalteTec.PluginEngine.Item(typeof(DeleteLine).ToString(),true),
            new RalteTec.PluginEngine.Item(typeof(CutLine).ToString()),
            new RalteTec.PluginEngine.Item(typeof(NodeConcent).ToString()),

            new RalteTec.PluginEngine.Item(typeof(AddPointOnLine).ToString(),true),
            new RalteTec.PluginEngine.Item(typeof(DeletePointOnLine).ToString()),
            new RalteTec.PluginEngine.Item(typeof(MovePointOnLine).ToString()),

            new RalteTec.PluginEngine.Item(typeof(CutIntsectLine).ToString(),true),
            new RalteTec.PluginEngine.Item(typeof(CutIntsectLineRM).ToString())
});
        }

        #region IToolBar 成员

        public string Caption
        {
            get { return Properties.Resources.String_LineEditToolbar; }
        }

        public string Name
        {
            // Fixed identifier, separate from the localized Caption.
            get { return "LineEditTool"; }
        }

        #endregion

        #region IBar 成员

        /// <summary>
        /// ToArray returns a new array on each call, so callers cannot alter itemList through it.
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                    return null;
                return itemList.ToArray();
            }
        }

        public long ItemCount
        {
            // Hard-coded to 11, matching the number of entries added to itemList in the
            // constructor; adding or removing an entry requires updating it.
            get { return 11; }
        }

        public IItem GetItem(int pos)
        {
            // Positions at or past the end return null instead of throwing.
            if (itemList == null || itemList.Count <= pos)
                return null;
            return itemList[pos];
        }

        #endregion

        #region IPlugin 成员
        public string AttachContentsViewKey
        {
            // Uses the MapView type's full name as the key, so the toolbar is tied to map views.
            get { return typeof(MapView).ToString(); }
        }

        #endregion

    }
}
