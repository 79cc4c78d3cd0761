/*
 * Describes a fixed toolbar of editing commands for the map view. The constructor builds the item
 * list once, and the IToolBar members expose that list, the captions and the view the toolbar
 * attaches to. Each command is identified by the full type-name string from
 * typeof(...).ToString(). This matches the Name the command classes return through
 * this.ToString().
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;

using RalteTec.WorkSpace.Plugin;
using RalteTec.WorkSpace;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    public class CommonEditToolBar : IToolBar
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CommonEditToolBar()
        {
            // Children of the selection drop-down, shown in the order listed.
            List<IItem> selectElementItems = new List<IItem>();
            selectElementItems.AddRange(new IItem[]
                {
                    new Item(typeof(SelectPnt).ToString()),
                    new Item(typeof(SelectLin).ToString()),
                    new Item(typeof(SelectReg).ToString()),
                     new Item(typeof(SelectAnn).ToString()), 
                }); 
            // Children of the format-brush drop-down, grouped under String_FormatBrush below.
            List<IItem>  formatBrushs= new List<IItem>();
            formatBrushs.AddRange(new IItem[]
                {
                    new Item(typeof(FormatBrush).ToString()),
                    new Item(typeof(FormatBrushOption).ToString()),
                });

            // Items appear in this order. Each SubItem groups one of the lists above under a
            // localized caption, and its third argument names one more command by type name.
            this.itemList = new List<IItem>();
            this.itemList.AddRange(new IItem[]
            {
                new SubItem(Resources.String_SelectElement,
                    selectElementItems.ToArray(),
                    typeof(SelectAll).ToString()),//选择
                new Item(typeof(ParamModify).ToString(), true), //修改
                new Item(typeof(AttributeModify).ToString()),   //修改属性
                new Item(typeof(Delete).ToString()),//删除
                new SubItem(Resources.String_FormatBrush,
                    formatBrushs.ToArray(),
                    typeof(FormatBrush1).ToString(), true),//格式刷
                new Item(typeof(Plugin.CmdViewFieldValue).ToString()),//查看属性
                new Item(typeof(ExtractFeature).ToString()),//提取要素
                new Item(typeof(EditParam).ToString(), true), //编辑参数
                new Item(typeof(Plugin.CmdVectorLayerDisplay).ToString()),//显隐符号化
            });
        }

        #region IToolBar 成员

        /// <summary>
        /// 得到该工具栏的显示名称
        /// </summary>
        public string Caption
        {
            get
            {
                return Resources.String_CommonEditToolbar;
            }
        }

        /// <summary>
        ///得到该工具栏在内部的名称 
        /// </summary>
        public string Name
        {
            get
            {
                // Fixed internal key, independent of the localized Caption.
                return "ToolbarCommon";
            }
        }
        /// <summary>
        /// 得到构成工具栏的Item的集合
        /// </summary>
        private List<IItem> itemList;
        public IItem[] IItems
        {
            get
            {
                // The constructor always assigns itemList, so an array is returned in practice.
                // ToArray makes a new array on each call, so editing the result does not change
                // the toolbar.
                if (itemList == null)
                {
                    return null;
                }
                return this.itemList.ToArray();
            }
        }

        public IItem GetItem(int pos)
        {
            // Valid positions run from 0 to Count - 1. A pos at or beyond Count returns null
            // instead of throwing.
            if (this.itemList == null || this.itemList.Count <= pos)
            {
                return null;
            }
            return this.itemList[pos];
        }
        public string AttachContentsViewKey
        {
            get
            {
                // Ties the toolbar to the content view with this type name, using the same
                // type-name convention as the items.
                return typeof(RalteTec.WorkSpace.Plugin.MapView).ToString();
            }
        }

        #endregion
    }
}
