/*
 * A one-command group for the line-edit page. It offers SelectLin, named by its full type name and
 * labelled String_SelectLine.
 */
using System.Collections.Generic;
using System.Linq;
using RalteTec.GISControl;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 线选择，RibbonGroup自定义工具箱
    /// </summary>
    public class RibbonPageGroupLinSelect : IRibbonPageGroup
    {
        //成员列表
        private List<IItem> itemList = null;

        /// <summary>
        /// 类的构造函数
        /// </summary>
        public RibbonPageGroupLinSelect()
        {
            //初始化列表
            itemList = new List<IItem>();
            // Uses the same false and true extra arguments as ModifyLayerName in
            // RibbonPageGroupLinLayerEdit.
            itemList.Add(new Item(typeof(SelectLin).ToString(), false, true));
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
                // This page key matches the other line groups, so selection sits on the same page
                // as line input and editing.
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
                return Properties.Resources.String_SelectLine;
            }
        }
        #endregion

    }
}
