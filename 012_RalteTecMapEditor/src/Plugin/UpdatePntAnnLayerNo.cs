/*
 * Menu sub-item for changing the annotation layer number; it supplies a 16-pixel icon and resource
 * text for caption, message and tooltip, and returns true for Group.
 */
using RalteTec.PluginEngine;
namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 修改注记层号
    /// </summary>
    public class UpdatePntAnnLayerNo : RalteTec.PluginEngine.ISubItem
    {
        #region ISubItem 成员
        /// <summary>
        /// 加载菜单项的图片
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_UpdatePntLayerNo_16;
            }
        }
        /// <summary>
        /// 修改注记层号
        /// </summary>
        public string Caption
        {
            get
            {
                return Properties.Resources.String_MutifyPntAnn;
            }
        }

        /// <summary>
        /// 修改注记层号
        /// </summary>
        public string Message
        {
            get
            {
                return Properties.Resources.String_MutifyPntAnn;
            }
        }

        /// <summary>
        /// 由类名UpdatePntAnnLayerNo取代
        /// </summary>
        public string Name
        {
            get
            {
                // The class has no ToString override, so this returns the full type name,
                // RalteTec.MapEditor.Plugin.UpdatePntAnnLayerNo.
                return this.ToString();
            }
        }

        /// <summary>
        /// 修改注记层号
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_MutifyPntAnn;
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
