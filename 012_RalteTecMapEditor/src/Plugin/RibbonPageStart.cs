/*
 * Defines the ribbon page that RibbonPageGroupSelect and RibbonPageGroupBaseEdit refer to through
 * their PageKey. The page itself is tied to the RibbonPageCategoryEdit category by type name and
 * reports itself as selected.
 */
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 右侧界面Ribbon插件因为选项卡类：【开始】
    /// </summary>
    public class RibbonPageStart : IRibbonPage
    {
        /// <summary>
        /// 页所属类别的Key
        /// </summary>
        public string CategoryKey
        {
            // The page is linked to its category by RibbonPageCategoryEdit's type-name string.
            get { return typeof(RibbonPageCategoryEdit).ToString(); }
        }
        /// <summary>
        /// 页的名称
        /// </summary>
        public string Name
        {
            get { return ""; }
        }
        /// <summary>
        /// 显示的文本
        /// </summary>
        public string Text
        {
            get { return Properties.Resources.String_CommonEdit; }
        }
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Selected
        {
            // Always true, so this page reports itself as the selected one.
            get { return true; }
        }
    }
}
