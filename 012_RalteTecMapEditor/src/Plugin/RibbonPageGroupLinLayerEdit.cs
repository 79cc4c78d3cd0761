/*
 * Defines the line-layer editing group for the line-edit ribbon page. It holds a fixed list of
 * seven commands, each identified by its type's full name, and exposes them through IItems as a
 * fresh array in constructor order.
 */
using System.Collections.Generic;
using RalteTec.GISControl;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 线图层编辑，RibbonGroup自定义工具箱
    /// </summary>
    public class RibbonPageGroupLinLayerEdit : IRibbonPageGroup
    {
        //成员列表
        private List<IItem> itemList = null;

        /// <summary>
        /// 类的构造函数
        /// </summary>
        public RibbonPageGroupLinLayerEdit()
        {
            //初始化列表
            itemList = new List<IItem>();
            // Only ModifyLayerName passes false and true as extra arguments, and ReplaceLinLayerNo
            // passes a single true; the remaining five use the one-argument form. The order here
            // is the order IItems returns.
            itemList.AddRange(new IItem[] {
                new Item(typeof(ModifyLayerName).ToString(), false, true),
                new Item(typeof(ReplaceLinLayerNo).ToString(), true),
                new Item(typeof(UpdateLinLayerNo).ToString()),
                new Item(typeof(SaveCurLinLayer).ToString()),
                new Item(typeof(DelCurLinLayer).ToString()),
                new Item(typeof(TurnOnOffLinLayer).ToString()),
                new Item(typeof(SetCurLinLayerNo).ToString())
            });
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
                {
                    return null;
                }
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
                // This shares the page key of the other line groups, tying all of them to
                // RibbonPageLinEdit.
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
                return Properties.Resources.String_LayerEdit;
            }
        }
        #endregion
    }
}
