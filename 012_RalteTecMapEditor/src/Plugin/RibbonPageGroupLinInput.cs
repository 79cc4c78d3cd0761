/*
 * Places the line-input gallery on the line-edit ribbon page. Its only item refers to
 * GalleryInputLine by full type name, and the group's text is String_InputLine, the same string
 * that gallery uses as its caption.
 */
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using System.Collections.Generic;
using System.Linq;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 线录入，RibbonGroup自定义工具箱
    /// </summary>
    public class RibbonPageGroupLinInput : IRibbonPageGroup
    {
        //成员列表
        private List<IItem> itemList = null;

        /// <summary>
        /// 类的构造函数
        /// </summary>
        public RibbonPageGroupLinInput()
        {

            //初始化列表
            itemList = new List<IItem>();
            // typeof(...).ToString() yields the namespace-qualified name, so this key follows the
            // class through any rename done in code.
            itemList.Add(new Item(typeof(GalleryInputLine).ToString()));
        }
        #region IRibbonPageGroup 接口实现

        /// <summary>
        /// 点击命令
        /// </summary>
        public string ClickKey
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// ItemList条目
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                    return null;
                // A new array is returned on every call, so callers cannot change itemList.
                return itemList.ToArray();
            }
        }

        /// <summary>
        /// 唯一标识
        /// </summary>
        public string Name
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 父标签标识
        /// </summary>
        public string PageKey
        {
            get
            {
                // This is the same page key the other line groups return, so this group sits on
                // that page with them.
                return typeof(RibbonPageLinEdit).ToString();
            }
        }

        /// <summary>
        /// 是否显示显示选项组右下角的展开按钮，仅在非ClickKey定义时处理
        /// </summary>
        public bool ShowCaptionButton
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public string Text
        {
            get
            {
                return Properties.Resources.String_InputLine;
            }
        }
        #endregion
    }
}
