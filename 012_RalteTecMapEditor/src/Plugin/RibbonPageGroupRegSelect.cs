/*
 * Defines the region selection ribbon group on the RibbonPageRegEdit page. It holds a single entry
 * for the SelectReg command, referenced by type name.
 */
using RalteTec.PluginEngine;
using System.Collections.Generic;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 区选择元素分组Ribbon插件类
    /// </summary>
    public class RibbonPageGroupRegSelect : IRibbonPageGroup
    {
        /// <summary>
        /// Holds the group's single entry, created in the constructor.
        /// </summary>
        private List<IItem> itemList = null;
        /// <summary>
        ///  构造函数
        /// </summary>
        public RibbonPageGroupRegSelect()
        {
            itemList = new List<IItem>();
            // Uses the same false, true arguments as the first entry in
            // RibbonPageGroupRegLayerEdit.
            itemList.Add(new Item(typeof(SelectReg).ToString(), false, true));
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
        /// 页Key
        /// </summary>
        public string PageKey
        {
            // This type-name key places the group on the RibbonPageRegEdit page alongside the
            // other region groups.
            get { return typeof(RibbonPageRegEdit).ToString(); }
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
            // The group's label comes from the String_SelectRegion resource.
            get { return Properties.Resources.String_SelectRegion; }
        }

        #endregion
    }
}
