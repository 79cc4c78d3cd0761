/*
 * Describes a grouping sub-item for pick-region modeling commands, supplying an image and resource
 * texts and reporting itself as a group.
 */
using PE = RalteTec.PluginEngine;

namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 拾取区建模子项分组
    /// </summary>
    public class CreateModelByPickReg : PE.ISubItem
    {
        /// <summary>
        /// 命令位图 [16*16]
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // In ribbon mode a 32-pixel group image is returned; otherwise the 16-pixel
                // closed-entities-by-region image is reused.
                if (PE.Application.IsRibbon)
                {
                    return Properties.Resources.Png_CreateModelByPickReg_32;
                }
                else
                {
                    return Properties.Resources.Png_CreateClosedEntitysByReg_16;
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
                // Caption, Message and Tooltip share this one resource string.
                return Properties.Resources.String_CreateModelByPickReg;
            }
        }

        /// <summary>
        /// 是否可用提示
        /// </summary>
        public string Message
        {
            get
            {
                return Properties.Resources.String_CreateModelByPickReg;
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                // With no ToString override here, this yields the full type name,
                // "RalteTec.TDEEditor.Plugin.CreateModelByPickReg".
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
                return Properties.Resources.String_CreateModelByPickReg;
            }
        }


        /// <summary>
        /// 子项类型
        /// </summary>
        public bool Group
        {
            // Constant true: this sub-item is a group.
            get { return true; }
        }
    }
}
