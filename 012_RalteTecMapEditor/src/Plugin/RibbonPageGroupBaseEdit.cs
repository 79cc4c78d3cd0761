/*
 * Defines a ribbon group on the page keyed by RibbonPageStart's type name. The constructor builds
 * its content once as two button groups of command entries, each entry referenced by a
 * namespace-qualified type name string. The brush commands are nested as a sub-item inside the
 * first group.
 */
using System.Collections.Generic;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// Ribbon插件分组类：【简单编辑】分组
    /// </summary>
    public class RibbonPageGroupBaseEdit : IRibbonPageGroup
    {
        /// <summary>
        /// Filled once by the constructor. IItems hands out copies of it.
        /// </summary>
        List<IItem> itemList = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public RibbonPageGroupBaseEdit()
        {
            // 刷
            List<IItem> brushItemList = new List<IItem>();
            // These entries go into the sub-item in the first button group rather than appearing
            // directly in the group.
            brushItemList.AddRange(new IItem[] { 
                new Item(typeof(FormatBrush).ToString()),
                new Item(typeof(FormatBrushOption).ToString())
            });
            // 额外编辑
            List<IItem> optionEditItemList = new List<IItem>();
            // The first button group. The SubItem embeds the brush list built above and names
            // FormatBrush1 as its own type key.
            optionEditItemList.AddRange(new IItem[] { 
                new Item(typeof(ParamModify).ToString()),
                new Item(typeof(AttributeModify).ToString()),
                new Item(typeof(CmdViewFieldValue).ToString()),
                new Item(typeof(Delete).ToString(),true),
                new SubItem(Properties.Resources.String_FormatBrush, brushItemList.ToArray(), 
                    typeof(FormatBrush1).ToString(),true),
                new Item(typeof(Merge).ToString(), true)
            });
            // 简单编辑
            List<IItem> simpleEditItemList = new List<IItem>();
            // The second button group, made up of move, copy and clipboard commands.
            simpleEditItemList.AddRange(new IItem[] { 
                new Item(typeof(Move).ToString()),
                new Item(typeof(SequenCopy).ToString()),
                new Item(typeof(ArrayCopy).ToString()),
                new Item(typeof(Cut).ToString(),true),
                new Item(typeof(Copy).ToString()),
                new Item(typeof(Paste).ToString())
            });
            itemList = new List<IItem>();
            // Both captions come from the same resource and differ only in the appended "1" or
            // "2".
            itemList.AddRange(new IItem[] { 
                new ButtonGroup(Properties.Resources.String_CommonUsedEdit + "1", optionEditItemList.ToArray()),
                new ButtonGroup(Properties.Resources.String_CommonUsedEdit + "2", simpleEditItemList.ToArray())
            });
        }
        #region IRibbonPageGroup 成员


        /// <summary>
        /// 分组调用命令的类型全名
        /// </summary>
        public string ClickKey
        {
            get { return ""; }
        }

        /// <summary>
        /// 分组所包含的项
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                {
                    return null;
                }
                // Returns a new array, so callers cannot change the group's item order through it.
                return itemList.ToArray();
            }
        }

        /// <summary>
        /// 分组的名称
        /// </summary>
        public string Name
        {
            get { return ""; }
        }

        /// <summary>
        /// 页Key
        /// </summary>
        public string PageKey
        {
            // The group is attached to its page by matching this type-name string with the
            // RibbonPageStart page.
            get { return typeof(RibbonPageStart).ToString(); }
        }

        /// <summary>
        /// 是否显示分组标题右下角的按钮
        /// </summary>
        public bool ShowCaptionButton
        {
            get { return false; }
        }

        /// <summary>
        /// 分组的文本
        /// </summary>
        public string Text
        {
            get { return Properties.Resources.String_CommonTools; }
        }
        #endregion
    }
}
