/*
 * Declares the point editing toolbar for map views as a fixed list of plugin items, each naming a
 * command by its full type name string. The constructor builds the list once: a sub-item grouping
 * seven point and annotation input commands, followed by nine single commands for point and
 * annotation changes. The framework reads the entries through IItems or GetItem and attaches the
 * bar to the view identified by AttachContentsViewKey.
 */
using System;
using System.Collections.Generic;
using RalteTec.GeoObjects;
using RalteTec.WorkSpace.Plugin;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 点编辑工具条
    /// </summary>
    [RalteTec.PluginEngine.PlugInAttribute("7f115447-3eed-445c-be41-3185145e7a3c")]
    public class PointEditToolBar : RalteTec.PluginEngine.IToolBar
    {
        /// <summary>
        /// Top-level items in display order; filled in the constructor and not changed afterwards
        /// by this class.
        /// </summary>
        private List<RalteTec.PluginEngine.IItem> itemList;
        public PointEditToolBar()
        {
            // Items are keyed by typeof(...).ToString(), the command's namespace-qualified type
            // name, so renaming or moving a command class changes its key.
            List<IItem> subItemList = new List<IItem>();
            subItemList.AddRange(new [] {
                new RalteTec.PluginEngine.Item(typeof(InputPntDefault).ToString()), 
                new RalteTec.PluginEngine.Item(typeof(InputPntParam).ToString()),
                new RalteTec.PluginEngine.Item(typeof(InputPntUnion).ToString()),
                new Item(typeof(InputPntOnline).ToString()),
                new Item(typeof(InputAnnoDef).ToString(),true),
                new Item(typeof(InputLayoutAnno).ToString()),
                new RalteTec.PluginEngine.Item(typeof(InputPictureAnno).ToString())
            }
                );
          
            this.itemList = new List<IItem>();
            // Ten top-level entries: the input sub-item first, then nine single commands; the
            // sub-item also receives InputPointTool's type name as its third argument.
            this.itemList.AddRange(
                new RalteTec.PluginEngine.IItem[] { 
                    new SubItem(Resources.String_InputPointSymbol,subItemList.ToArray(),typeof(InputPointTool).ToString()),//输入点
                    new RalteTec.PluginEngine.Item(typeof(ModifyPntParam).ToString(),true),//修改点属性参数
                    new RalteTec.PluginEngine.Item(typeof(ModifyPntAttribute).ToString()),//修改点属性
                    new RalteTec.PluginEngine.Item(typeof(DeletePnt).ToString(),true),//删除点符号
                    new RalteTec.PluginEngine.Item(typeof(MovePnt).ToString()),//移动点
                    new RalteTec.PluginEngine.Item(typeof(CopyPnt).ToString()),//复制点
                    new RalteTec.PluginEngine.Item(typeof(AlignPntAndAnn).ToString()),//对齐点注记
                    new RalteTec.PluginEngine.Item(typeof(RoatePnt).ToString()),  //点注记旋转 
                    new RalteTec.PluginEngine.Item(typeof(ModifyAnnParam).ToString(),true), //修改注记参数
                    new RalteTec.PluginEngine.Item(typeof(ModifyAnnAtt).ToString()) //修改注记属性
                
                }
            );
        }
        #region IToolBar 成员
        /// <summary>
        /// 获取附加到工具栏的内容试图的唯一标识。已经注册的内容视图控件的唯一标识参见MapGIS.PluginEngine.ViewKeyTypeBase
        /// </summary>
        public string AttachContentsViewKey
        {
            get
            {
                // Binds the toolbar to the map view through that view type's full name.
                return typeof(MapView).ToString ();
            }
        }
        /// <summary>
        /// 获取工具栏标题
        /// </summary>
        public string Caption
        {
            get
            {
                return Resources.String_PointEditToolbar;
            }
        }
        /// <summary>
        /// 获取工具栏的名称
        /// </summary>
        public string Name
        {
            get
            {
                // ToString is not overridden here, so the name is this class's full type name.
                return this.ToString();
            }
        }
        #endregion
        #region IBar 成员
        /// <summary>
        /// 获取工具栏的子项集合
        /// </summary>
        public RalteTec.PluginEngine.IItem[] IItems
        {
            get
            {
                // A new array is built on each call, so callers cannot change the internal list
                // through it.
                if (this.itemList == null) return null;
                return this.itemList.ToArray();
            }
        }
        /// <summary>
        /// 根据子项位置获取工具栏的子项
        /// </summary>
        public RalteTec.PluginEngine.IItem GetItem(int pos)
        {
            // Positions at or past the end give null; with the ten items built above, GetItem(9)
            // returns the ModifyAnnAtt entry and GetItem(10) returns null.
            if (this.itemList == null || this.itemList.Count <= pos) return null;
            return this.itemList[pos];
        }
        #endregion
    }
}
