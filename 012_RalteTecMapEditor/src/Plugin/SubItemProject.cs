/*
 * Menu sub-item for transformation; it returns a 32-pixel icon, one resource string for caption,
 * message and tooltip, and true for Group.
 */
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 转换子菜单项
    /// </summary>
    public class SubItemProject : RalteTec.PluginEngine.ISubItem
    {
        #region ISubItem 成员
        /// <summary>
        /// 加载菜单项的图片
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_SubItemProject_32;
            }
        }
        /// <summary>
        /// 转换
        /// </summary>
        public string Caption
        {
            get
            {
                return Properties.Resources.String_ProjectTransformation;
            }
        }

        /// <summary>
        /// 转换
        /// </summary>
        public string Message
        {
            get
            {
                return Properties.Resources.String_ProjectTransformation;
            }
        }

        /// <summary>
        /// 由类名SubItemProject取代
        /// </summary>
        public string Name
        {
            get
            {
                // No ToString override exists, so the name is the full type name,
                // RalteTec.MapEditor.Plugin.SubItemProject.
                return this.ToString();
            }
        }

        /// <summary>
        /// 转换
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_ProjectTransformation;
            }
        }
        /// <summary>
        /// 指定当前子菜单项是菜单项还是按钮项
        /// true: 菜单项; false: 按钮项
        /// </summary>
        public bool Group
        {
            get { return true; }
        }
        #endregion
    }
}
