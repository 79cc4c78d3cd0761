/*
 * Defines the element selection ribbon group on the RibbonPageStart page. Its four selection
 * commands are folded into one sub-item, whose key is the first of them, Select0. All entries are
 * referenced by type-name strings.
 */
using System.Collections.Generic;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// Ribbon插件分组类：【选择】分组
    /// </summary>
    public class RibbonPageGroupSelect : IRibbonPageGroup
    {
        /// <summary>
        /// Filled by the constructor with a single SubItem.
        /// </summary>
        List<IItem> itemList = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public RibbonPageGroupSelect()
        {
            #region 选择元素
            List<IItem> selElementItemList = new List<IItem>();
            // Four selection commands. They are not added to the group directly but become the
            // content of the sub-item below.
            selElementItemList.AddRange(new IItem[] { 
                new Item(typeof(Select0).ToString()),
                new Item(typeof(Select1).ToString()),
                new Item(typeof(Select2).ToString()),
                new Item(typeof(Select3).ToString()),
            });
            #endregion
            itemList = new List<IItem>();
            // The group holds only this one sub-item. Its key, Select0, is also its first entry,
            // and its caption uses the same resource as the group Text.
            itemList.Add(new SubItem(Properties.Resources.String_SelectElement, selElementItemList.ToArray(), 
                typeof(Select0).ToString(), false, true));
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
                // Returns a one-element copy of the list.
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
        /// 分组所属的页Key
        /// </summary>
        public string PageKey
        {
            // This type-name key places the group on the RibbonPageStart page, the same page as
            // RibbonPageGroupBaseEdit.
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
        /// 分组显示的文本
        /// </summary>
        public string Text
        {
            get { return Properties.Resources.String_SelectElement; }
        }

        #endregion
    }
}
