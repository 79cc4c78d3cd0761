/*
 * Defines the region layer editing ribbon group on the RibbonPageRegEdit page. Its seven command
 * entries are referenced by type-name strings and built once in the constructor. IItems returns a
 * copy of that list.
 */
using RalteTec.PluginEngine;
using System.Collections.Generic;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 区图层编辑分组Ribbon插件类
    /// </summary>
    public class RibbonPageGroupRegLayerEdit : IRibbonPageGroup
    {
        /// <summary>
        /// Filled once by the constructor. The entry order is the display order.
        /// </summary>
        private List<IItem> itemList = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public RibbonPageGroupRegLayerEdit()
        {
            itemList = new List<IItem>();
            // Seven layer commands. Only the first entry passes a third argument, and only the
            // second passes true as its second argument.
            itemList.AddRange(new IItem[] {
                new Item(typeof(ModifyLayerName).ToString(), false, true),
                new Item(typeof(ReplaceRegLayerNo).ToString(), true),
                new Item(typeof(UpdateRegLayerNo).ToString()),
                new Item(typeof(SaveCurRegLayer).ToString()),
                new Item(typeof(DelCurRegLayer).ToString()),
                new Item(typeof(TurnOnOffRegLayer).ToString()),
                new Item(typeof(SetCurRegLayerNo).ToString())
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
                // Returns a new array each time, so the stored list is never exposed directly.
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
            // This type-name key places the group on the RibbonPageRegEdit page.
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
            // The group's label comes from the String_LayerEdit resource.
            get { return Properties.Resources.String_LayerEdit; }
        }
        #endregion
    }
}
