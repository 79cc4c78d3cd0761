/*
 * Declares two bars of the editor's user interface, each building its item tree once in its
 * constructor and handing out copies through its IItems property. LayerEditMenuBar is a menu of
 * six submenus, each holding four commands in the order Pnt, Lin, Reg, Ann, plus one standalone
 * ModifyLayerName entry; it implements the IBar members explicitly and sets no contents-view key.
 * DataEditToolbar is a toolbar of thirteen entries with two nested submenus, and it is tied to the
 * MapView contents view through that type's full name. Every entry refers to its command by the
 * string from typeof(...).ToString(), the type's namespace-qualified name, so renaming or moving a
 * command class changes its key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;
using System.Windows.Forms;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 图层编辑菜单条--菜单连接条
    /// </summary>
    public class LayerEditMenuBar : IMenuBar
    {
        /// <summary>
        /// Filled by the constructor and not reassigned after that, so the null checks below only
        /// matter if that changes.
        /// </summary>
        private List<IItem> itemList = null;
        public LayerEditMenuBar()
        {
            #region 菜单
            // Each of the six lists below holds four commands in the order Pnt, Lin, Reg, Ann, and
            // each list becomes one submenu.
            List<IItem> pntReplaceList = new List<IItem>();
            pntReplaceList.AddRange(new IItem[]{
                new Item(typeof(ReplacePntLayerNo).ToString()),
                new Item(typeof(ReplaceLinLayerNo).ToString()),
                new Item(typeof(ReplaceRegLayerNo).ToString()),
                new Item(typeof(ReplaceAnnLayerNo).ToString())
            });
            List<IItem> pntUpdateList = new List<IItem>();
            pntUpdateList.AddRange(new IItem[]{
                new Item(typeof(UpdatePntLayerNo).ToString()), 
                new Item(typeof(UpdateLinLayerNo).ToString()), 
                new Item(typeof(UpdateRegLayerNo).ToString()), 
                new Item(typeof(UpdateAnnLayerNo).ToString())
            });
            List<IItem> pntSaveList = new List<IItem>();
            pntSaveList.AddRange(new IItem[]{
                new Item(typeof(SaveCurPntLayer).ToString()),
                new Item(typeof(SaveCurLinLayer).ToString()),
                new Item(typeof(SaveCurRegLayer).ToString()),
                new Item(typeof(SaveCurAnnLayer).ToString())
            });
            List<IItem> pntDelList = new List<IItem>();
            pntDelList.AddRange(new IItem[]{
                new Item(typeof(DelCurPntLayer).ToString()),
                new Item(typeof(DelCurLinLayer).ToString()),
                new Item(typeof(DelCurRegLayer).ToString()),
                new Item(typeof(DelCurAnnLayer).ToString())
            });
            List<IItem> pntVisList = new List<IItem>();
            pntVisList.AddRange(new IItem[]{
                new Item(typeof(TurnOnOffPntLayer).ToString()),
                new Item(typeof(TurnOnOffLinLayer).ToString()),
                new Item(typeof(TurnOnOffRegLayer).ToString()),
                new Item(typeof(TurnOnOffAnnLayer).ToString())
            });
            List<IItem> pntSetList = new List<IItem>();
            pntSetList.AddRange(new IItem[]{
                new Item(typeof(SetCurPntLayerNo).ToString()),
                new Item(typeof(SetCurLinLayerNo).ToString()),
                new Item(typeof(SetCurRegLayerNo).ToString()),
                new Item(typeof(SetCurAnnLayerNo).ToString())
            });
            itemList = new List<IItem>();
            // Seven top-level entries: six submenus built from the lists above, followed by a
            // single ModifyLayerName item.
            itemList.AddRange(new IItem[]{
                new SubItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_ReplaceLayerNo+"(&R)", pntReplaceList.ToArray()),
                new SubItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyLayerNo+"(&M)", pntUpdateList.ToArray()),
                new SubItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_SaveCurrentLayer+"(&S)", pntSaveList.ToArray()),
                new SubItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_DeleteCurrentLayer+"(&D)", pntDelList.ToArray()),
                new SubItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_ChangeLayerSwitch+" (&C)", pntVisList.ToArray()),
                new SubItem(RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyCurrentLayer+"(&F)", pntSetList.ToArray()),
                new Item(typeof(ModifyLayerName).ToString())
            });
            #endregion 菜单

        }

        #region IBar成员

        /// <summary>
        /// Implemented explicitly, so Caption and the other IBar members are reachable only through
        /// an IBar reference.
        /// </summary>
        string RalteTec.PluginEngine.IBar.Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_LayerEdit + "(&A)"; }
        }

        IItem[] RalteTec.PluginEngine.IBar.IItems
        {
            get
            {
                if (itemList == null)
                {
                    return null;
                }
                // ToArray returns a new array on every call, so callers cannot reorder or replace
                // entries in itemList.
                return itemList.ToArray();
            }
        }

        string RalteTec.PluginEngine.IBar.AttachContentsViewKey
        {
            // Null here, while DataEditToolbar returns the MapView type name, so this bar sets no
            // contents-view key.
            get { return null; }
        }

        string RalteTec.PluginEngine.IBar.Name
        {
            get { return "LayerEdit"; }
        }
        #endregion
    }

    /// <summary>
    /// 数据编辑工具条
    /// </summary>
    public class DataEditToolbar : IToolBar
    {
        private List<IItem> itemList = null;

        public DataEditToolbar()
        { 
           
            #region 绘制工具条子项
            //绘制点
            List<IItem> addElementItemList = new List<IItem>();
            // Nine entries for drawing new elements; AddRandomLine, AddRandomReg and AddAnn are
            // built with true as a second argument.
            addElementItemList.AddRange(new IItem[]{
                new Item(typeof(AddPnt).ToString()),//插入点
                new Item(typeof(AddRandomLine).ToString(),true),//折线
                new Item(typeof(AddRectangleLine).ToString()),//矩形线
                new Item(typeof(AddArcLine).ToString()),//圆弧线
                new Item(typeof(AddCircleLine ).ToString()),//圆线
                new Item(typeof(AddRandomReg).ToString(),true),//面
                new Item(typeof(AddRectangleReg ).ToString()),//矩形
                new Item(typeof(AddCircleReg).ToString()),//圆形
                new Item(typeof(AddAnn).ToString(),true)              
            });

            List<IItem> instantMapItemList = new List<IItem>();
            // Three quick-map commands, placed in a submenu at the end of the toolbar.
            instantMapItemList.AddRange(new IItem[]{
                new Item(typeof(CmdRectQuickMap).ToString()),//矩形快速成图
                new Item(typeof(CmdPolygonQuickMap).ToString()),//多边形快速成图
                new Item(typeof(CmdWholeRangeQuickMap).ToString())//全图范围快速成图
            });


            itemList = new List<IItem>();
            
            // Thirteen entries. The add-element submenu passes AddAnn's type name and the
            // instant-map submenu passes CmdWholeRangeQuickMap's type name as a third argument,
            // both followed by true.
            itemList.AddRange(new IItem[]{          
                new Item(typeof(GDSelect ).ToString()),//选择 
                new Item(typeof(EditGeomInfo).ToString(),true),//属性编辑  
                new SubItem(Properties.Resources.String_AddElement,addElementItemList.ToArray(),typeof(AddAnn).ToString(),true),//几何元素  
                new Item(typeof(GDFontBar).ToString(),true),              
                new Item(typeof(GDFontSizeBar).ToString()),
                new Item(typeof(GDBoldFont).ToString()),
                new Item(typeof(GDItalicFont).ToString()),
                new Item(typeof(GDUnderlineFont).ToString()),             
                 new Item(typeof(GDPntEditor).ToString(),true),//编辑点
                 new Item(typeof(GDLinEditor).ToString()),//编辑线
                 new Item(typeof(GDRegEditor).ToString()),//编辑面
                 new Item(typeof(GDTextEditor).ToString()),//编辑注记
                new SubItem(Properties.Resources.String_InstantMap,instantMapItemList.ToArray(),typeof(CmdWholeRangeQuickMap ).ToString(),true)//快速成图        
                });
            #endregion 绘制工具条子项
        }

        #region IToolBar 成员

        public string Caption
        {
            get
            {
                return Properties.Resources.String_DataEditToolBar;
            }
        }

        public string Name
        {
            get
            {
                //获取工具bar（工具条）的名称
                return "DataEditToolbar";
            }
        }

        /// <summary>
        /// Like the menu bar, it returns a fresh copy of the list each time.
        /// </summary>
        public  RalteTec.PluginEngine.IItem[] IItems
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
        /// Returns null for any pos at or beyond the count; with 13 entries, GetItem(12) returns
        /// the instant-map submenu and GetItem(13) returns null. A negative pos is not caught here,
        /// and the List indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public RalteTec.PluginEngine.IItem GetItem(int pos)
        {
            if (itemList == null || itemList.Count <= pos)
            {
                return null;
            }
            return itemList[pos];
        }

        public string AttachContentsViewKey
        {
            get
            {
                // Yields the full type name of MapView, compared as a string key.
                return typeof(RalteTec.WorkSpace.Plugin.MapView).ToString();
            }
        }

        #endregion
    }
}
