/*
 * Defines the region input ribbon group on the RibbonPageRegEdit page. Its only entry is
 * referenced by GalleryInputRegion's type name, so that gallery of region drawing tools is what
 * the group shows.
 */
using RalteTec.PluginEngine;
using System.Collections.Generic;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// Ribbon插件分组类：【区入库】分组
    /// </summary>
    public class RibbonPageGroupRegInput : IRibbonPageGroup
    {
        /// <summary>
        /// Holds the group's single entry, created in the constructor.
        /// </summary>
        private List<IItem> itemList = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public RibbonPageGroupRegInput()
        {
            itemList = new List<IItem>();
            // The type-name string links this entry to the GalleryInputRegion plugin.
            itemList.Add(new Item(typeof(GalleryInputRegion).ToString()));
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
            // The same page key is used by the other region groups, so they appear together on the
            // RibbonPageRegEdit page.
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
            // Uses the same resource as the gallery's Caption, Message and Tooltip, so the group
            // label matches its content.
            get { return Properties.Resources.String_InputRegion; }
        }

        #endregion
    }
}
