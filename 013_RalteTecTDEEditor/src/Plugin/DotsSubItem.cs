/*
 * Supplies the image, caption, prompt and tooltip for a dropdown entry in the 3D editing menu.
 * Every text comes from the same resource string, and the image comes from one of two resource
 * bitmaps. Group always reports true, marking the entry as one that holds further items.
 */
using RalteTec.PluginEngine;

namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 3D编辑下拉菜单项
    /// </summary>
    public class DotsSubItem : ISubItem
    {
        #region ISubItem 成员
        /// <summary>
        ///  图象
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // When IsRibbon is false the 16-pixel bitmap is returned; the ribbon layout gets
                // the 32-pixel one.
                if (!Application.IsRibbon)
                {
                    return Properties.Resources.Png_DotsSubItem_16;
                }
                else
                {
                    return Properties.Resources.Png_DotsSubItem_32;
                }
            }
        }

        /// <summary>
        /// 下拉菜单项显示标题
        /// </summary>
        public string Caption
        {
            get
            {
               return Properties.Resources.String_DotsSubItem;
            }
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Message
        {
            get
            {
                return Properties.Resources.String_DotsSubItem;
            }
        }

        /// <summary>
        /// 子项名称（唯一性）
        /// </summary>
        public string Name
        {
            // ToString is not overridden here, so the name is the full type name, which keeps it
            // distinct from other item classes.
            get { return this.ToString(); }
        }

        /// <summary>
        /// 说明
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_DotsSubItem;
            }
        }

        #endregion ISubItem 成员

        /// <summary>
        /// 是否级联菜单项
        /// </summary>
        public bool Group
        {
            get { return true; }
        }
    }
}
