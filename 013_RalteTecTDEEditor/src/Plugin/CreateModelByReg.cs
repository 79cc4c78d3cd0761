/*
 * Describes a grouping sub-item for region-based modeling commands, giving an image and resource
 * texts and reporting itself as a group.
 */
using PE = RalteTec.PluginEngine;

namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 按区建模子项分组
    /// </summary>
    public class CreateModelByReg : PE.ISubItem
    {
        /// <summary>
        /// 命令位图 [16*16]
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // Ribbon mode uses a 32-pixel group image; other modes reuse the 16-pixel
                // vertical-surfaces-by-region image.
                if (PE.Application.IsRibbon)
                {
                    return Properties.Resources.Png_CreateModelByReg_32;
                }
                else
                {
                    return Properties.Resources.Png_CreateVerticalSursByReg_16;
                }
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get
            {
                // One resource string is returned for Caption, Message and Tooltip.
                return Properties.Resources.String_CreateModelByReg;
            }
        }

        /// <summary>
        /// 是否可用提示
        /// </summary>
        public string Message
        {
            get
            {
                return Properties.Resources.String_CreateModelByReg;
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                // ToString is not overridden here, so the name is the full type name,
                // "RalteTec.TDEEditor.Plugin.CreateModelByReg".
                return this.ToString();
            }
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_CreateModelByReg;
            }
        }


        /// <summary>
        /// 子项类型
        /// </summary>
        public bool Group
        {
            // Always true, marking a group.
            get { return true; }
        }
    }
}
